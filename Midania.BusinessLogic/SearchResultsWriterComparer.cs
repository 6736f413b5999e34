/*
 * Orders search-result writers for a non-generic IComparer sort by each writer's current sort
 * item. Compare dispatches on the runtime types of both items: strings, ints, fuzzy dates,
 * DateTimes and multi-entry items each have a rule, and some mixed pairs are bridged. Every branch
 * is written for ascending order, and the sign is flipped once at the end for descending. A pair
 * no branch covers, a null item, or an argument that is not a writer throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SLTMain;
using VELRONOR;
using BELDEVIK;

namespace Midania.BusinessLogic
{
	public class SearchResultsWriterComparer : System.Collections.IComparer
	{
		public SearchResultsWriterComparer(bool sortAsc)
		{
			m_SortAscending = sortAsc;
		}
 
		public int Compare(Object x, Object y)
		{
			if (!(x is ISearchResultsWriter) || !(y is ISearchResultsWriter))
			{
				throw new System.Exception("Invalid SearchResultsWriter objects for SearchResultsWriterComparer.");
			}
			int iComparison = 0;
			ISearchResultsWriter xWriter = x as ISearchResultsWriter;
			ISearchResultsWriter yWriter = y as ISearchResultsWriter;
			object	xSortItem = xWriter.GetCurrentSearchResultsSortItem();
			object	ySortItem = yWriter.GetCurrentSearchResultsSortItem();
			if (xSortItem == null || ySortItem == null)
			{
				throw new System.Exception("Invalid SearchResultsWriter Sort Items for SearchResultsWriterComparer.");
			}
			if (xSortItem is string && ySortItem is string)
			{
				string	strObj1 = xSortItem as string;
				string	strObj2 = ySortItem as string;
				// The placeholders "No Date" and "No Issue" sort before every other string, and
				// two placeholders compare normally with each other. Example ascending: "No Date"
				// comes before "2001" and before "No Issue".
				if (strObj1.CompareTo("No Date") == 0 || strObj1.CompareTo("No Issue") == 0)
				{
					iComparison = (strObj2.CompareTo("No Date") == 0 || strObj2.CompareTo("No Issue") == 0) ? strObj1.CompareTo(strObj2) : -1;
				}
				else if (strObj2.CompareTo("No Date") == 0 || strObj2.CompareTo("No Issue") == 0)
				{
					iComparison = 1;
				}
				else
				{
					iComparison = strObj1.CompareTo(strObj2);
				}
			}
			else if (xSortItem is int && ySortItem is int)
			{
				int iObj1 = (int)xSortItem;
				int iObj2 = (int)ySortItem;

				iComparison = iObj1.CompareTo(iObj2);
			}
			else if (xSortItem is IFuzzyDate && ySortItem is IFuzzyDate)
			{
				IFuzzyDate fuzzyDateObj1 = xSortItem as IFuzzyDate;
				IFuzzyDate fuzzyDateObj2 = ySortItem as IFuzzyDate;

				// Fuzzy dates compare year, then month, then day, each used only on a tie;
				// 2004-05-10 against 2004-05-02 ties twice and is larger on day.
				iComparison = fuzzyDateObj1.Year.CompareTo(fuzzyDateObj2.Year);

				if (iComparison == 0)
				{
					iComparison = fuzzyDateObj1.Month.CompareTo(fuzzyDateObj2.Month);

					if (iComparison == 0)
					{
						iComparison = fuzzyDateObj1.Day.CompareTo(fuzzyDateObj2.Day);
					}
				}
			}
			else if (xSortItem is DateTime && ySortItem is IFuzzyDate)
			{
				DateTime dateObj1 = (DateTime)xSortItem;
				IFuzzyDate fuzzyDateObj2 = ySortItem as IFuzzyDate;
				
				iComparison = dateObj1.Year.CompareTo(fuzzyDateObj2.Year);

				if (iComparison == 0)
				{
					iComparison = dateObj1.Month.CompareTo(fuzzyDateObj2.Month);

					if (iComparison == 0)
					{
						iComparison = dateObj1.Day.CompareTo(fuzzyDateObj2.Day);
					}
				}
			}
			else if (xSortItem is IFuzzyDate && ySortItem is DateTime)
			{
				IFuzzyDate fuzzyDateObj1 = xSortItem as IFuzzyDate;
				DateTime dateObj2 = (DateTime)ySortItem;

				iComparison = fuzzyDateObj1.Year.CompareTo(dateObj2.Year);

				if (iComparison == 0)
				{
					iComparison = fuzzyDateObj1.Month.CompareTo(dateObj2.Month);

					if (iComparison == 0)
					{
						iComparison = fuzzyDateObj1.Day.CompareTo(dateObj2.Day);
					}
				}
			}
			else if (xSortItem is string && ySortItem is IFuzzyDate)
			{
				iComparison = 1;
			}
			else if (xSortItem is IFuzzyDate && ySortItem is string)
			{
				iComparison = -1;
			}
			else if (xSortItem is DateTime && ySortItem is DateTime)
			{
				DateTime dateObj1 = (DateTime)xSortItem;
				DateTime dateObj2 = (DateTime)ySortItem;

				iComparison = dateObj1.CompareTo(dateObj2);
			}
			else if (xSortItem is IMultiEntry && ySortItem is IMultiEntry)
			{
				// For multi-entry items the items themselves are not compared; each writer's
				// GetCurrentSortValue string is, under the same placeholder-first rule.
				string strDateObj1 = xWriter.GetCurrentSortValue();
				string strDateObj2 = yWriter.GetCurrentSortValue();
				if (strDateObj1.CompareTo("No Date") == 0 || strDateObj1.CompareTo("No Issue") == 0)
				{
					iComparison = (strDateObj2.CompareTo("No Date") == 0 || strDateObj2.CompareTo("No Issue") == 0) ? strDateObj1.CompareTo(strDateObj2) : -1;
				}
				else if (strDateObj2.CompareTo("No Date") == 0 || strDateObj2.CompareTo("No Issue") == 0)
				{
					iComparison = 1;
				}
				else
				{
					iComparison = strDateObj1.CompareTo(strDateObj2);
				}
			}
			else if (xSortItem is string && ySortItem is IMultiEntry)
			{
				string strObj1 = xSortItem as string;
				string strDateObj2 = yWriter.GetCurrentSortValue();
				if (strObj1.CompareTo("No Date") == 0 || strObj1.CompareTo("No Issue") == 0)
				{
					iComparison = (strDateObj2.CompareTo("No Date") == 0 || strDateObj2.CompareTo("No Issue") == 0) ? strObj1.CompareTo(strDateObj2) : -1;
				}
				else if (strDateObj2.CompareTo("No Date") == 0 || strDateObj2.CompareTo("No Issue") == 0)
				{
					iComparison = 1;
				}
				else
				{
					iComparison = strObj1.CompareTo(strDateObj2);
				}
			}
			else if (xSortItem is IMultiEntry && ySortItem is string)
			{
				string strDateObj1 = xWriter.GetCurrentSortValue();
				string strObj2 = ySortItem as string;
				if (strDateObj1.CompareTo("No Date") == 0 || strDateObj1.CompareTo("No Issue") == 0)
				{
					iComparison = (strObj2.CompareTo("No Date") == 0 || strObj2.CompareTo("No Issue") == 0) ? strDateObj1.CompareTo(strObj2) : -1;
				}
				else if (strObj2.CompareTo("No Date") == 0 || strObj2.CompareTo("No Issue") == 0)
				{
					iComparison = 1;
				}
				else
				{
					iComparison = strDateObj1.CompareTo(strObj2);
				}
			}
			else
			{
				// Unmatched pairs such as int against string, or DateTime against string, end
				// here.
				throw new System.Exception("Unknown SearchResultsWriter Sort Item type in SearchResultsWriterComparer.");
			}
			// Negating here also flips the fixed 1 and -1 results; zero stays zero.
			if (!m_SortAscending)
			{
				iComparison *= -1;
			}
			return iComparison;
		}

		//
		//	vars
		//
		private bool m_SortAscending;
	}
}
