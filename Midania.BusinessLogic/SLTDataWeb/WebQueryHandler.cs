/*
 * Builds and runs a search query against one table. Where and sort clauses are parsed from text
 * and merged into one query, which is then executed through a data object factory. The setup order
 * matters: DataObjectFactory must be set before TableName, because the table setter reads the
 * schema through it. TableName must then be set before any where or sort clause is added. By
 * default one quick-search parser serves as both the where and sort parser and is pointed at the
 * table definition; supplying either parser separately drops that link.
 */
using System;
using VELRONOR;

namespace SLTDataWeb
{
	public class WebQueryHandler
	{
		//
		// Constructor
		//
		public WebQueryHandler()
		{
			m_Query   = new BELDEVIK.DefaultQueryClass();
			m_OrigParser               = new BELDEVIK.QuickSearchQueryParserClass();
			// The same parser object is cast to both parser interfaces, so both share one instance
			// until a setter replaces one.
			m_WhereClauseParser        = m_OrigParser           as IQuickSearchWhereClauseParser;
			m_SortClauseParser         = m_OrigParser           as IQuickSearchSortClauseParser;
		}
		
		public void AddWhere( string strWhereClause, FilterConnectorEnum eConnector )
		{
			if ( m_strTableName.Length == 0 )
				throw new Midania.BusinessLogic.WebBlazeException( "Table name not set", true );

			//	
			// Insert parsed where elements after the text of the match 
			//	
			IQuery pParsedQuery;
			ISearchTree pSearchTree;
			int lMaxRecordsParsed;
			int	lMaxRecordsNow;

			// A clause that parses to nothing, or to a tree without a root, leaves the search
			// conditions unchanged.
			pParsedQuery=m_WhereClauseParser.ParseWhereClause(strWhereClause);
			if (pParsedQuery != null)
			{			
				pSearchTree=pParsedQuery.SearchTree;
				if (pSearchTree != null && pSearchTree.SearchRoot != null)
				{
					m_Query.SearchTree.AppendSearchField( pSearchTree.SearchRoot, eConnector );
				}
				lMaxRecordsParsed = pParsedQuery.MaxNumRecords;
				lMaxRecordsNow = m_Query.MaxNumRecords;
				// Negative limits are treated as no limit. The parsed limit replaces the current
				// one when no limit is set, or when it is non-negative and smaller. Example:
				// current -1 and parsed 100 gives 100; current 500 and parsed 100 gives 100;
				// current 100 and parsed -1 keeps 100.
				if (lMaxRecordsNow < 0 || ( lMaxRecordsParsed >=0 && lMaxRecordsParsed < lMaxRecordsNow))
				{
					m_Query.MaxNumRecords = lMaxRecordsParsed;			 
				}
			}
		}

		public void SetWhere( string strWhereClause )
		{
			if ( m_strTableName.Length == 0 )
				throw new Midania.BusinessLogic.WebBlazeException( "Table name not set", true );

			ISearchTree pTree   = m_Query.SearchTree;
			// Clearing the root first makes the clause replace, rather than join, any earlier
			// conditions.
			pTree.SearchRoot	= null;
			this.AddWhere(strWhereClause, FilterConnectorEnum.SEFC_And );
		}

		public void AddSort( string strSortCol, Midania.BusinessLogic.QueryParameters.DataSourceSortOrder dsSortOrder )
		{			
			if ( m_strTableName.Length == 0 )
				throw new Midania.BusinessLogic.WebBlazeException( "Table name not set", true );			
								
			if ( m_Factory == null )
			{
				throw new Midania.BusinessLogic.WebBlazeException( "DataObjectFactory not set", true );			
			}
			
			if ( m_SortClauseParser == null )
			{
				throw new Midania.BusinessLogic.WebBlazeException( "Sort clause parser not set", true );			
			}

			if ( strSortCol.Length == 0 )
			{
				throw new Midania.BusinessLogic.WebBlazeException( "Sort column was empty", true );			
			}

			string strExtraChars = string.Empty;

			// Each order becomes a suffix appended to the column name before parsing.
			// sortInSortClause adds none, so the column text is parsed as it stands.
			switch( dsSortOrder )
			{
				case Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortAscending:
					strExtraChars = "=A";
					break;
				case Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortDescending:
					strExtraChars = "=D";
					break;
				case Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortExplodedAscending:
					strExtraChars = "ëA";
					break;
				case Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortExplodedDescending:
					strExtraChars = "ëD";
					break;
				case Midania.BusinessLogic.QueryParameters.DataSourceSortOrder.sortInSortClause:
					strExtraChars = string.Empty;
					break;
			}

			System.Globalization.CultureInfo info = Midania.BusinessLogic.CultureFormatProvider.Instance().Culture;
			string strClause = String.Format( info, "{0}{1}", strSortCol, strExtraChars  );
			ISortOrderCollection sortOrderColl = m_SortClauseParser.ParseSortClause( strClause );		
			ISortOrder sortOrder = sortOrderColl[0] as VELRONOR.ISortOrder;
			// Only the first parsed sort order is used, appended after any earlier sorts, so keys
			// apply in the order AddSort is called.
			m_Query.AppendSort( sortOrder );			
		}

		public void ClearSort()
		{
			m_Query.ClearSort();			
		}

		public void ClearWhere()				  
		{
			ISearchTree pTree = m_Query.SearchTree;
			pTree.SearchRoot = null;
		}
		
		public string TableName
		{			
			get
			{
				return m_strTableName;
			}
			set
			{
				if ( m_Factory == null )
				{
					throw new Midania.BusinessLogic.WebBlazeException( "DataObjectFactory not set", true );			
				}

				// The table definition is fetched before anything is stored, so a missing factory
				// or schema reader leaves the previous table in place.
				ISchemaReader	pSchemaReader = m_Factory.GetSchemaReader();
				if ( pSchemaReader == null )
					throw new Midania.BusinessLogic.WebBlazeException( "Schema reader is NULL!", true );			

				ITableDef pTableDef = pSchemaReader.GetTableDef( value, true );

				// Save the member vars
				m_strTableName = value;
				m_TableDef      = pTableDef;
				
				// Set the query
				m_Query.TableName = value;		

				// Set the Original (Prototype) parser
				if ( m_OrigParser != null )
				{
					// Only the default parser is updated. After a custom parser is set this field
					// is null, and no parser's table definition changes here.
					m_OrigParser.SourceTableDef = pTableDef as BELDEVIK.DefaultTableDef;
				}
			}
		}

		public long Timeout
		{
			get
			{
				// Both accessors always throw; no timeout is supported.
				throw new Midania.BusinessLogic.WebBlazeException( "Timeout Not Implemented", true );			
			}
			set
			{
				throw new Midania.BusinessLogic.WebBlazeException( "Timeout Not Implemented", true );			
			}
		}

		public ITypedRecordSet Execute()
		{
			if ( m_Factory == null )
			{
				throw new Midania.BusinessLogic.WebBlazeException( "DataObjectFactory not set", true );			
			}
        
			IQueryHandler	pQueryHdlr = m_Factory.GetQueryHandler();			
			if ( pQueryHdlr == null )
			{
				// Returns null when the factory supplies no query handler; otherwise it returns
				// the result of running the built query.
				return null;
			}        			
			return pQueryHdlr.ExecuteQuery( m_Query );
		}

		public IDataObjectFactory DataObjectFactory
		{
			get
			{
				if ( m_Factory == null )
				{
					throw new Midania.BusinessLogic.WebBlazeException( "DataObjectFactory not set", true );			
				}
				return m_Factory;
			}
			set
			{
				m_Factory = value;
			}
		}

		public void AddWhereField(ISearchField field, FilterConnectorEnum eConnector)
		{
			// Appends a prebuilt search field with the connector; unlike AddWhere, it does not
			// check the table name.
			if( field == null )
			{
				throw new Midania.BusinessLogic.WebBlazeException( "SearchField cannot be NULL", true );
			}
			ISearchTree pTree = m_Query.SearchTree;
			pTree.AppendSearchField(field, eConnector);
		}

		public IQuery Query
		{
			get
			{
				return m_Query;
			}
			set
			{
				if( value == null )
				{
					throw new Midania.BusinessLogic.WebBlazeException( "Query cannot be NULL", true );
				}
				m_Query = value;
			}
		}

		public IQuickSearchWhereClauseParser  WhereClauseParser
		{
			set
			{
				// Setting either parser clears m_OrigParser, so later TableName changes no longer
				// update a parser's table definition.
				m_WhereClauseParser = value;
				m_OrigParser = null;
			}
			get
		    {
				return m_WhereClauseParser;
			}
		}

		public IQuickSearchSortClauseParser SortClauseParser
		{
			set
			{
				m_SortClauseParser = value;
				m_OrigParser = null;
			}
			get
			{
				return m_SortClauseParser;
			}
		}

		public object GetProperty(QueryPropertyEnum queryProperty)
		{
			return m_Query.get_Property(queryProperty);
		}

		public void SetProperty(QueryPropertyEnum queryProperty, object vtValue)
		{
			m_Query.set_Property(queryProperty, vtValue);
		}

		//
		// Private member variables
		//
		// IDataObjectFactory
		private IDataObjectFactory	m_Factory;
		private IQuery				m_Query;
		private ITableDef			m_TableDef;

		// Parsers
		private IQuickSearchWhereClauseParser	m_WhereClauseParser;
		private IQuickSearchSortClauseParser	m_SortClauseParser;
		private BELDEVIK.IDefaultQuickSearchQueryParser		m_OrigParser;
		private string				m_strTableName;
	}
}
