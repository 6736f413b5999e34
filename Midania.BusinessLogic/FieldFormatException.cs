using System;

namespace Midania.BusinessLogic
{
	//
	//	FieldFormatException 
	//		This exception is thrown whenever field value doesn't match the
	//		field pattern, or field length has exceeded it's max limit.  This
	//		exception containes the name and the value of the 
	//		offending field.
	//
	[Serializable]
	public class FieldFormatException : Exception, System.Runtime.Serialization.ISerializable
	{
		private string m_FieldName;
		private string m_FieldValue;

		#region Constructors

		//Prohibited this exception object to be instantiated using the default constructor
		//to enfore the necessity of field name and value.
		public FieldFormatException()
		{
			throw new Exception("Invalid use of FieldFormatException.");
		}

		public	FieldFormatException(string message)
		{
			throw new Exception("Invalid use of FieldFormatException.");
		}

		public FieldFormatException(string message, Exception ex)
		{
			throw new Exception("Invalid use of FieldFormatException.");
		}

		protected FieldFormatException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext sc)
		{
			throw new Exception("Invalid use of FieldFormatException.");
		}

		/// <summary>
		/// This is the only usable constructor, so Name and Value are always assigned. Every other
		/// constructor throws a plain Exception, not this type.
		/// </summary>
		public FieldFormatException(string message, string fieldName, string fieldValue, Exception inner) : base (message, inner)
		{
			m_FieldName = fieldName;
			m_FieldValue = fieldValue;
		}

		#endregion

		#region FieldFormatException properties

		/// <summary>
		/// Name is the offending field's name, not the exception's. Neither it nor Value is checked
		/// for null.
		/// </summary>
		public string Name
		{
			get
			{
				return m_FieldName;
			}
		}

		public string Value
		{
			get
			{
				return m_FieldValue;
			}
		}

		#endregion

	}
}
