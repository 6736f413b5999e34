namespace TalsaZa
{
	/// <summary>
	/// Sequential values choose one curve; 0 selects e^x rather than none.
	/// </summary>
	public enum GetLookupTableFlags
	{
		//flags for getting a lookup table:
		GL_EXP              = 0,    // e^x
		GL_LN               = 1,    // ln(x)
		GL_LINEAR               = 2     // x
	}
}
