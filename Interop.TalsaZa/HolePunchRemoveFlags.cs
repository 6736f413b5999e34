namespace TalsaZa
{
	public enum HolePunchRemoveFlags
	{
		HOLEPUNCH_USE_DPI                =1,        // use  LowDPIThreshold_X/Y and HighDPIThreshold_X/Y
		HOLEPUNCH_SINGLE_REGION          =2,        // set only one region
		HOLEPUNCH_LEAD_REGION            =4,        // set LEAD hole punch regions
		HOLEPUNCH_CALLBACK_REGION        =8,        // set user call back for hole punch
		HOLEPUNCH_IMAGE_UNCHANGED        =16,       // input image will not changed
		HOLEPUNCH_USE_SIZE               =32,       // hole size is used when removing hole punches
		HOLEPUNCH_USE_COUNT              =64,       // hole count is used when removing hole punches
		HOLEPUNCH_USE_LOCATION           =128,      // hole punch location is used when removing hole punches
		/// <summary>
		/// 255 is the OR of all eight bits from 1 to 128, so it turns on every option at once.
		/// </summary>
		HOLEPUNCH_ALLFLAGS               =255,      // all the flag parameters is used when removing hole punches
	}
}
