using System;

namespace Midania.BusinessLogic
{
	//
	//	FieldUniqueException
	//
	//		This exception is thrown whenever a new/altered field value is not unique.
	//		It contains the source of the error, the name of the offending field and the value, 
	//		and is inherited from field format exception.
	//
	[Serializable]
	public class FieldUniqueException : FieldFormatException, System.Runtime.Serialization.ISerializable
	{

		#region Constructors

		//Prohibited this exception object to be instatiated using the default constructor
		//to enforce the necessity of field name and value.
		public FieldUniqueException()
		{
			throw new Exception("Invalid use of FieldUniqueException.");
		}

		public	FieldUniqueException(string message)
		{
			throw new Exception("Invalid use of FieldUniqueException.");
		}

		public FieldUniqueException(string message, Exception ex)
		{
			throw new Exception("Invalid use of FieldUniqueException.");
		}

		protected FieldUniqueException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
		{
			throw new Exception("Invalid use of FieldUniqueException.");
		}

		/// <summary>
		/// Everything is passed to FieldFormatException, so a catch for that type also catches this
		/// one. Name and Value come from the base.
		/// </summary>
		public FieldUniqueException(string message, string fieldName, string fieldValue, Exception inner) : base (message, fieldName, fieldValue, inner)
		{
		}

		#endregion
	}
}
