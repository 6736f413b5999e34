using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace BELDEVIK
{
	[ComImport,Guid("063A7EE2-4A54-4704-89AD-7CCBCA2C35FE"),TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface IMessageSummaryCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		int NumberOfMessages();
		[DispId(4)]
		IMessageSummary this[[In] int inIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMessageSummary get_NamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
	}

	[ComImport,InterfaceType(ComInterfaceType.InterfaceIsIUnknown),Guid("CCB41CA5-1535-43C5-B286-3BB5726EE8AE"),TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IMetaColumnFieldCollection
	{
		[DispId(0x60020000)]
		string TableName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020001), IndexerName("Field")]
		string this[[In] FormDescriptionMetaColumnEnum eMetaColumn]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0723EFF5-D4E8-46AF-BDAF-1FEC9FF5FC5C"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IMetrics
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Initialize([In] MetricsOperationTypeEnum eOpType, [In, MarshalAs(UnmanagedType.Interface)] IRecordSetFactory pRecordSetFactory, [In, MarshalAs(UnmanagedType.BStr)] string strUserName, [In, MarshalAs(UnmanagedType.BStr)] string strDescription);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Finalize([In, MarshalAs(UnmanagedType.Interface)] IDataObjectFactory pFactory, [In] MetricsStatusEnum eStatus);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddGlobalReplaceResultsForElement([In, MarshalAs(UnmanagedType.Interface)] IGlobalReplaceElement pElement, [In, MarshalAs(UnmanagedType.Interface)] GlobalReplaceResults pResults);
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1832A3C5-010C-4952-9140-0D9ED0C51B4A")]
	public interface IMobileUserInfo
	{
		[DispId(0x60020000)]
		string MACAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020001)]
		string SerialNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020002)]
		string ChkOutDate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020003)]
		string ExpireDate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020004)]
		string AccessDate
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020005)]
		string PCName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020006)]
		string UserName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	[ComImport, Guid("F243043A-12C6-4BA6-A7B0-C341017C8B1B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMobileUserInfoCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		int NumberOfItems();
		[DispId(4)]
		IMobileUserInfo this[[In] int inIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), Guid("BBE24911-0279-4AF8-A995-11FA506D0540"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOCRIndexer : IFullTextIndexer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsIndexed();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool NeedsIndexing();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexIncrementally([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexAll([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveDocsFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pDocsToRemove, [In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
	}

	[ComImport, Guid("8F3F12BD-997F-4230-8B56-5A55C1E30241"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOCRIndexer0 : IFullTextIndexer0
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsIndexed();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool NeedsIndexing();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexIncrementally();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexAll();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveDocsFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pDocsToRemove);
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("E054AC3C-709E-41B4-8EC2-7DF95EB0E41A")]
	public interface IParameterCollection
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		int NumberOfParameters();
		[DispId(4)]
		IParameterItem this[[In] int inIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IParameterItem get_NamedItem([In, MarshalAs(UnmanagedType.BStr)] string bstrName);
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("ED6F658D-ACC3-40E7-AC9F-CF218C53DD08")]
	public interface IParameterItem
	{
		[DispId(0x60020000)]
		int ID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(0x60020001)]
		string Name
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020002)]
		string Value
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("15216A53-BE56-4DCC-BF34-9C281B5799F8"), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IPleadingsIndexer : IFullTextIndexer
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsIndexed();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool NeedsIndexing();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexIncrementally([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexAll([In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFoldersToIndex([In, MarshalAs(UnmanagedType.Interface)] DefaultPropertyBag pFoldersToAdd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveFoldersFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFoldersToRemove, [In, MarshalAs(UnmanagedType.Interface)] ILog pLog);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSearchResults([In, MarshalAs(UnmanagedType.BStr)] string strQuery, [In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFoldersToSearch, [MarshalAs(UnmanagedType.Interface)] out IStringCollection ppFilesFound);
	}

	[ComImport, Guid("79E7F234-A907-4DA5-83E4-F469D54C0468"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IPleadingsIndexer0 : IFullTextIndexer0
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsIndexed();
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool NeedsIndexing();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexIncrementally();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void IndexAll();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFoldersToIndex([In, MarshalAs(UnmanagedType.Interface)] DefaultPropertyBag pFoldersToAdd);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveFoldersFromIndex([In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFoldersToRemove);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetSearchResults([In, MarshalAs(UnmanagedType.BStr)] string strQuery, [In, MarshalAs(UnmanagedType.Interface)] IStringCollection pFoldersToSearch, [MarshalAs(UnmanagedType.Interface)] out IStringCollection ppFilesFound);
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C8181709-FC4C-4D55-9185-AF56F906AE7C"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IProductionSetSummary
	{
		[DispId(0x60020000)]
		string ProductionSetID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020001)]
		string Title
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020002)]
		string Description
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020003)]
		string SourceTable
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020004)]
		string PreferredForm
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		[DispId(0x60020005)]
		ProductionSetStatusEnum Status
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(0x60020006)]
		DefaultChangeHistory ChangeHistory
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[DispId(0x60020007)]
		int NumMembers
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("91B292BB-68B1-47C6-AF03-B64EA0D54B91")]
	public interface IQueryHandler
	{
		[DispId(0x60020000)]
		int QueryTimeout
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		ITypedRecordSet ExecuteQuery([In, MarshalAs(UnmanagedType.Interface)] DefaultQuery pQuery);
		[MethodImpl(MethodImplOptions.InternalCall)]
		int ExecuteCount([In, MarshalAs(UnmanagedType.Interface)] DefaultQuery pQuery);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CancelQuery([In] uint dwQueryID);
		[MethodImpl(MethodImplOptions.InternalCall)]
		void TestQuery([In, MarshalAs(UnmanagedType.Interface)] DefaultQuery pQuery);
	}

	[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FC4B1806-B111-485C-A38D-374B2AFB3630"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRecordSetFactory
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IAddableRecordSet GetAddableRecordSet([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		VirtualRowRecordSet GetVirtualRowRecordSet([In, MarshalAs(UnmanagedType.BStr)] string bstrTableName);
	}
	[ComImport, Guid("A10C3CA1-D1FD-4E8F-8729-9DC9076AA57F"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IRecordSetFieldCollection : IEnumerable
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
			get;
		}
		[DispId(2), IndexerName("NamedItem")]
		IRecordSetField this[[In, MarshalAs(UnmanagedType.BStr)] string bstrName]
		{
			[MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall), DispId(3), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_ItemByVariant([In, MarshalAs(UnmanagedType.Struct)] object vtItem);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
		bool ItemExists([In, MarshalAs(UnmanagedType.Struct)] object vtItem);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0), SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		IRecordSetField get_Item([In] int inIndex);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new IEnumerator GetEnumerator();
	}

	[ComImport, Guid("D293E6BB-2A51-420C-9F9C-4DD7FF110A85"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IReviewSetCollection
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(2)]
		DefaultReviewSet this[[In] int lIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible), Guid("5F50734F-0A7E-4EED-8C7E-B777320103D2")]
	public interface IReviewSetInfoCollection
	{
		[DispId(1)]
		int Count
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[DispId(2)]
		DefaultReviewSetInfo this[[In] int lIndex]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
