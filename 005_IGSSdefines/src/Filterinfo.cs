/*
 * Describes a filter as a capped list of conditions and turns each condition into readable text.
 * FormatCondition takes bFirst and bNextIsAnd so that a caller walking the list can bracket runs
 * of ANDed conditions. It takes its labels from the tables of the FILTERSELECTINFO it is given.
 */
using System;
using System.Collections.Generic;

namespace IGSSdefines
{
	#region AlarmListFilterRelated
	[Serializable]
	public class CONDITION
	{
		public FILTERSTRING u;
		public int iChecklist;
		public int iListvalue;
		public FILTERRELATION iRelation;

		public string FormatCondition(bool bFirst, bool bNextIsAnd, FILTERSELECTINFO fsi)
		{
			string sRel = "", ret="";
			
			// A relation other than ANDED or ORED leaves sRel empty, so no relation word is
			// printed.
			switch(iRelation)
			{
				case FILTERRELATION.ANDED:
					sRel = LangResources.IDS_RELATION_AND;
					break;
				case FILTERRELATION.ORED:
					sRel = LangResources.IDS_RELATION_OR;
					break;
			}
			
			// Parentheses group ANDed runs. Example: A is first and B, ANDed, comes next, so A
			// opens with "( "; B, with no AND after it, gets the AND word and then closes with "
			// )", giving "( A AND B )".
			if (bFirst)
			{
				if (bNextIsAnd)
				{
					ret += "( ";
				}
				else
				{
					ret += " ";
				}
			}
			else
			{
				ret += sRel;
				// An ORed condition that starts an ANDed run opens the bracket right after the OR
				// word.
				if (iRelation == FILTERRELATION.ORED && bNextIsAnd != false)
				{
					ret += " ( ";
				}
				else
				{
					ret += "  ";
				}
			}

			// iListvalue picks the property entry, and its type decides which criteria table
			// iChecklist indexes.
			COMBOENTRYPROP ce = fsi.property[iListvalue];
			ret += ce.comboTxt;
			ret += " ";

			switch (ce.type)
			{
				case COMBOENTRYTYPE.STRING:
					ret += fsi.charval[iChecklist].comboTxt;
					ret += " ";
					ret += u.liststring;
					break;
				case COMBOENTRYTYPE.TYPE:
					ret += fsi.charval[iChecklist].comboTxt;
					ret += " ";
					// u.value is used as an index into the 40-slot type-name table.
					ret += fsi.mtypetexts[u.value];
					break;
				case COMBOENTRYTYPE.DATE:
					ret += fsi.dateval[iChecklist].comboTxt;
					ret += " ";
					switch (fsi.dateval[iChecklist].iSelID)
					{
						case FILTERCRITERIA.DATE_ON:
							ret += IGSSTIME.vFormatDate(u.date.begSysTime);
							break;
						case FILTERCRITERIA.DATE_BETWEEN:
							ret += IGSSTIME.vFormatDate(u.date.begSysTime);
							ret += " ";
							ret += LangResources.IDS_RELATION_AND;
							ret += " ";
							ret += IGSSTIME.vFormatDate(u.date.endSysTime);
							break;
						case FILTERCRITERIA.DATE_THELAST:
							// The cast truncates, so a begVal of 7.9 prints as 7.
							ret += ((int)u.num.begVal).ToString();
							break;
					}
					break;
				case COMBOENTRYTYPE.VALUE:
					ret += fsi.Integerval[iChecklist].comboTxt;
					ret += " ";
					string s1 = "";
					if(fsi.Integerval[iChecklist].iSelID == FILTERCRITERIA.ISBETWEEN)
					{
						// Only the between criterion prints both bounds, and it keeps their full
						// double formatting.
						s1 = String.Format ("{0} {1} {2}",u.num.begVal, LangResources.IDS_RELATION_AND, u.num.endVal);
					}
					else
					{
						s1 = ((int)u.num.begVal).ToString ();
					}
					ret += s1;
					break;
			}

			if (!bNextIsAnd && iRelation == FILTERRELATION.ANDED)
				if ((bFirst == false))
					ret += " )";
			return ret;
		}


	}

	/// <summary>
	/// FILTERINFO are used both for event filters as well as for user filtering.
	/// </summary>
	[Serializable]
	public class FILTERINFO
	{
		private List<CONDITION> conditions;
		public List<CONDITION> Conditions
		{
			get { return conditions; }
		}
		public int iParent;
		public bool bIsNot;
		public bool bValid;
		public bool bPrompt;
		public bool bProtect;
		public bool bDefault;
		public bool bCommon;

		public FILTERINFO()
		{
			conditions = new List<CONDITION>();
		}
	
		public void AddCondition(CONDITION cond)
		{
			// A condition added beyond MAXCONDITIONS is dropped without any signal to the caller.
			if (conditions.Count < Defines.MAXCONDITIONS)
				conditions.Add(cond);
		}

		public void ResetConditions()
		{
			conditions.Clear();
		}
		public void ResetToDefaults()
		{
			ResetConditions();
			iParent    = 0;
			bIsNot     = false;
			bValid     = false;
			bPrompt    = false;
			bProtect   = false;
			bDefault   = false;
			bCommon	   = false;
		}
	}
	#endregion
}
