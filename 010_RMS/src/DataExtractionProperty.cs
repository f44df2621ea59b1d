/*
 * Writes reduced report values into an AxMSFlexGrid, either a preview grid or a final grid laid
 * out "Top to bottom" or "Left to right". m_PopulateAfterReduction is the entry point: it clears
 * the grid, sizes a preview grid, loads digital state names for Digital objects, and then picks
 * one of four writers from ReductionPar, AdditionalRedt and Interval. The writers read results
 * left in the static RMSREPORTS members (ArrayfinalValues, arrObjectDBValue, SubReductionValues)
 * and pass every cell's text through an m_TextToBeInserted overload, which maps digital numbers to
 * state names and adds TextToInsert. Two writers swap strDirection while they run and restore it
 * in a finally block.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using AxMSFlexGridLib;

namespace RMS
{
	/// <summary>
	/// Holds the user's report settings as public fields. The grid writers read these fields
	/// instead of taking them as parameters, so they must be set before m_PopulateAfterReduction is
	/// called.
	/// </summary>
	public class DataExtractionProperty
	{
		public string strDataSrc;
		public string strStartTime;
		public string strStopTime;
		public string ReductionPar;
		public string AdditionalRedt;
		public string Condition;
		public string Interval;
		public string EventName;
		public string EventNumber;
		public bool TimeStamps;
		public bool SkipCell;
		public bool LeaveCell;
		public bool DataFound;
		public bool TextInsert;
		public bool EventFound;
		public bool AfterData;
		public string TextToInsert;
		/// <summary>
		/// Compared only against the literals "Top to bottom" and "Left to right". Any other text
		/// matches neither branch in the writers, so the write position never advances along the
		/// grid.
		/// </summary>
		public string strDirection;
		/// <summary>
		/// Parsed with Convert.ToInt32 and applied only to a final grid, where it lowers the number
		/// of intervals written when it is smaller than the computed count.
		/// </summary>
		public string CellCount;
        /// <summary>
        /// Parsed with Convert.ToInt32 as the number of raw rows written per interval. The writers
        /// cap it at 25.
        /// </summary>
        public string ValueCount;
        public string strObjectType;
        public string strObjName;
        public string strArea;
		public bool bDBcalled;
        /// <summary>
        /// Digital state table loaded in m_PopulateAfterReduction for Digital objects. Both
        /// m_TextToBeInserted overloads read it, and nothing else in this class assigns it.
        /// </summary>
        private DataSet dsDigitalState;


		/// <summary>
		/// Resets the grid and prepares a two-column layout: column 0 is hidden with zero width,
		/// column 1 holds times, column 2 holds values, and row 0 holds the header strings. The row
		/// count depends only on the size of RMSREPORTS.arrObjectDBValue.
		/// </summary>
		public void m_SetFinalGridSize(AxMSFlexGrid FinalGrid, bool finalGrid, string strDirection, bool TimeStamps)
		{
			FinalGrid.Clear();
			
			FinalGrid.set_ColWidth(0, 0);
			FinalGrid.set_RowHeight(0, 250);
			FinalGrid.set_RowHeight(1, 250);

			FinalGrid.set_ColWidth(1, 1900);
            FinalGrid.set_ColWidth(2, 1700);
            FinalGrid.set_TextMatrix(0, 1, Utilities.GetString("IDS_TXT_COL_TIME"));
            FinalGrid.set_TextMatrix(0, 2, Utilities.GetString("IDS_TXT_COL_VALUE"));
			// For example, 24 database rows give 30 grid rows. Any count of 25 or more gives 305
			// rows, which leaves room for the 300-row cap used by the writers plus the header
			// rows.
			if(RMSREPORTS.arrObjectDBValue.Length < 25)
				FinalGrid.Rows = 30;
			else if(RMSREPORTS.arrObjectDBValue.Length<300)
					FinalGrid.Rows = 305;
			else
                FinalGrid.Rows = 305;
		}
		/// <summary>
		/// Writes one line per interval from RMSREPORTS.ArrayfinalValues. Each element is an object
		/// array: slot 0 holds the headline value and slot 1 holds the interval's DataRow[]. Each
		/// line gets a time stamp, the headline and up to cntr raw rows. originalDate steps by one
		/// interval after each element that is processed.
		/// </summary>
		public void m_Export_Values_Reduction_To_xl(AxMSFlexGrid ValueGrid, bool finalGrid)
		{	
			// Kept so the finally block can undo the swap below, even when an exception ends the
			// export.
			string strUserDirection = strDirection;
			try
			{
				// The direction is swapped on entry and restored on exit; the rest of the method
				// works with the swapped value.
				if(strDirection == "Top to bottom")
					strDirection = "Left to right";
				else if(strDirection == "Left to right")
					strDirection = "Top to bottom";
				DateTime originalDate;
				double interval;
				if(Interval.ToUpper() =="MONTH")	
					interval = 0;
				else
					interval = Convert.ToDouble(Interval);

				// The shared start time is parsed and converted to local time once. Each interval
				// then shows this value, stepped forward as the loop goes on.
				originalDate = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
				originalDate = originalDate.ToLocalTime();
				string strDateTime;
				//original starting time as shown on screen
				strDateTime ="";
				int RowsCnt;
				// Worked example for a final grid: if the user picks "Left to right", the swap
				// makes it "Top to bottom", so RowsCnt becomes 25. A CellCount of "10" lowers it
				// to 10. If ArrayfinalValues has 8 elements, the clamp below lowers it again to 7.
				RowsCnt=RMSREPORTS.arrObjectDBValue.Length;

				if(finalGrid)
				{
					if(strDirection == "Top to bottom")
						RowsCnt=RMSREPORTS.arrObjectDBValue.Length;
				}

				if (RowsCnt>=300)
					RowsCnt=300;				//in excel, 300 is the max in the grid

                if (finalGrid && strDirection == "Top to bottom")
                    RowsCnt = 25;

				//max count
				if(CellCount!=null&&CellCount!="")
					if(finalGrid)
						if(Convert.ToInt32(CellCount)<RowsCnt) 
							RowsCnt=Convert.ToInt32(CellCount);

				// The loop starts at index 1 because element 0 of ArrayfinalValues is not a data
				// slot. Length - 1 is therefore the highest index that can be read.
				if(RowsCnt >= RMSREPORTS.ArrayfinalValues.Length)
					RowsCnt = RMSREPORTS.ArrayfinalValues.Length - 1;

				// strTimePos is used as the grid row and strValuePos as the grid column in
				// set_TextMatrix. The "1" copies keep the starting positions so each new interval
				// can return to them.
				int strValuePos=1;
				int strTimePos=1;
				int strValuePos1=strValuePos;
				int strTimePos1=strTimePos;
				int cntr=0;
				if(ValueCount!="")
					cntr=Convert.ToInt32(ValueCount);

                // At most 25 raw rows per interval are written, whatever ValueCount says.
                if (cntr > 25)
                    cntr = 25;

				string strObjValue="";

				// The preview keeps column 1 for the time and starts values in column 2. Setting
				// cntr to 0 means only the headline value of each interval is written.
				if(!finalGrid)
				{
					if(RowsCnt>=300)
						RowsCnt=300;
					strValuePos=2;
					strValuePos1=2;
					cntr=0;		//Xl-limit
				}

				// With time stamps on a final grid, the time takes the first line along the fill
				// direction. In "Left to right" that is column 1 of each row, otherwise row 1 of
				// each column, so values start at position 2.
				if(finalGrid && TimeStamps)
				{
					if(strDirection == "Left to right")
					{strValuePos=2; strValuePos1=2;}
					else
					{strTimePos=2; strTimePos1=2;}
				}
				bool b_DateTime;
				b_DateTime=false;
				// True when the reduction yields a timestamp instead of a measured value. Fetch is
				// then parsed as a date and shown in local time, and Period(s) results are trimmed
				// to HH:mm:ss.
				if((ReductionPar =="Value(s)" && AdditionalRedt=="Value time")||(ReductionPar == "Changes" && AdditionalRedt=="Value time")
					||(ReductionPar == "Period(s)" && AdditionalRedt=="Start time") || (ReductionPar == "Period(s)" && AdditionalRedt=="Stop time"))
					b_DateTime=true;

				for (int jk=1; jk<=RowsCnt;jk++)
				{
					Object[] Value;
					DataRow[] Dr;
					// Built before originalDate is advanced at the end of the iteration, so the
					// stamp shows the start of the current interval.
					strDateTime = originalDate.ToShortDateString()  + " " + originalDate.ToLongTimeString();
					// The cast and Value[1] throw if an element has another shape. The exception
					// stops the whole export at the catch block, and cells already written stay in
					// the grid.
					Value = (Object[])RMSREPORTS.ArrayfinalValues[jk];
					if(Value!=null)
					{
						Dr = (DataRow[])Value[1];
						if(Dr!=null)
						{
							if(Value.Length>0)
							{
								string Fetch= "";
                                if (Value[0] != null)
                                    Fetch = Value[0].ToString();

                                if (b_DateTime)
                                {
                                    if (Fetch != "")
                                    {
                                        DateTime srtTime = Convert.ToDateTime(Fetch);
                                        if (ReductionPar == "Period(s)")
                                            Fetch = srtTime.ToLocalTime().ToString("HH") + ":" + srtTime.ToLocalTime().ToString("mm") + ":" + srtTime.ToLocalTime().ToString("ss");
                                        else
                                            Fetch = Convert.ToDateTime(srtTime.ToLocalTime()).ToString();
                                    }
                                }
                                // The headline gets the same digital-state and inserted-text
                                // treatment as the raw values below.
                                m_TextToBeInserted(ref Fetch);

								if(finalGrid)
								{
									if(TimeStamps)
									{
										if(strDirection == "Left to right")
											ValueGrid.set_TextMatrix(strTimePos,1,strDateTime);
										else
											ValueGrid.set_TextMatrix(1,strValuePos,strDateTime);
									}
								}
                                else
                                    ValueGrid.set_TextMatrix(strTimePos, 1, strDateTime);


								// Restarts the position along the fill direction at the first
								// value slot for this interval. With a nonzero cntr, the first raw
								// value is written to this same cell after the headline.
								if(finalGrid)
								{
									if(!TimeStamps && (strDirection == "Top to bottom"))
										strTimePos=1;
									else if(TimeStamps && (strDirection == "Top to bottom"))
										strTimePos=2;
									else if(!TimeStamps && (strDirection == "Left to right"))
										strValuePos=1;
									else if(TimeStamps && (strDirection == "Left to right"))
										strValuePos=2;
								}

								ValueGrid.set_TextMatrix(strTimePos,strValuePos,Fetch);

								//depending on 'Value count'

								for(int x=0;x<cntr;x++)
								{
									strDateTime = originalDate.ToShortDateString()  + " " + originalDate.ToLongTimeString();
									strObjValue = "";
									if(Dr.Length>0)
									{
										if(x<Dr.Length)
										{
											// For timestamp-type reductions the DATE column is
											// shown. Otherwise DVAL is shown, and a null DVAL
											// converts to an empty string.
											if((ReductionPar =="Value(s)" && AdditionalRedt=="Value time")||(ReductionPar == "Changes" && AdditionalRedt=="Value time")
												||(ReductionPar == "Period(s)" && AdditionalRedt=="Start time") || (ReductionPar == "Period(s)" && AdditionalRedt=="Stop time"))
												strObjValue = Dr[x]["DATE"].ToString();					//Date,DVal,DBit
											else
												strObjValue = Dr[x]["DVAL"].ToString();					//Date,DVal,DBit

											if(!Dr[x].IsNull("DVAL"))
											{
												if((ReductionPar =="Value(s)" && AdditionalRedt=="Value time")||(ReductionPar == "Changes" && AdditionalRedt=="Value time")
													||(ReductionPar == "Period(s)" && AdditionalRedt=="Start time") || (ReductionPar == "Period(s)" && AdditionalRedt=="Stop time"))
												{
													strObjValue=Dr[x]["DATE"].ToString();
                                                    if (ReductionPar == "Period(s)")
                                                    {
                                                        DateTime date1=Convert.ToDateTime(strObjValue);
                                                        // Period(s) times keep only the hour, minute and
                                                        // second of the local time, for example 14:05:09.
                                                        strObjValue = date1.ToLocalTime().ToString("HH") + ":" + date1.ToLocalTime().ToString("mm") + ":" + date1.ToLocalTime().ToString("ss");
                                                    }
                                                    else
                                                    {
                                                        DateTime date = Convert.ToDateTime(strObjValue);
                                                        strObjValue = date.ToLocalTime().ToString();
                                                    }
													m_TextToBeInserted(ref strObjValue);
													ValueGrid.set_TextMatrix(strTimePos, strValuePos, strObjValue);
												}
                                                else
                                                {
                                                    //To convert to Text Value In case Object is Digital.
                                                    if (ReductionPar != "Text String" && AdditionalRedt != "Duration(period)")
                                                    {
                                                        if (strObjectType == "String")
                                                        {
                                                            strObjValue = Dr[x]["DVAL"].ToString();
                                                        }
                                                        else
                                                        {
                                                            double range = Convert.ToDouble(Dr[x]["DVAL"].ToString());
                                                            range = Math.Round(range, 4, MidpointRounding.AwayFromZero);
                                                            strObjValue = range.ToString();
                                                        }
                                                    }
                                                    else
                                                        strObjValue = Dr[x]["DVAL"].ToString();

													m_TextToBeInserted(ref strObjValue);
													ValueGrid.set_TextMatrix(strTimePos, strValuePos, strObjValue);
												}
											}
											else
											{
												m_TextToBeInserted(ref strObjValue);
												ValueGrid.set_TextMatrix(strTimePos, strValuePos, strObjValue);
											}
										}
										else
										{
											m_TextToBeInserted(ref strObjValue);
											ValueGrid.set_TextMatrix(strTimePos, strValuePos, strObjValue);
										}
									}
									else
									{
										m_TextToBeInserted(ref strObjValue);
										ValueGrid.set_TextMatrix(strTimePos, strValuePos, strObjValue);
									}
									// With LeaveCell set, an empty value does not advance the
									// position, so the next value overwrites that cell and blanks
									// are packed out. Without LeaveCell, every slot advances.
									bool bLeaveFlag=false;
									if(LeaveCell)
									{
										if(strObjValue!="")
											bLeaveFlag=true;
									}
									else
										bLeaveFlag=true;

									if(bLeaveFlag)
									{
										if(strDirection == "Top to bottom")
											strTimePos++;
										else if(strDirection == "Left to right")
											strValuePos++;
									}
								}
								// Moves to the next line across and resets the along-direction
								// position. With LeaveCell set, an interval whose Dr is empty does
								// not move, so the next interval writes over the same line.
								bool Flag=false;
								if(LeaveCell)
								{
									if(Dr.Length>0)
										Flag=true;
								}
								else
									Flag=true;
								if(Flag)
								{
									if(strDirection == "Top to bottom")
									{
										strTimePos=strTimePos1;
										strValuePos++;
									}
									else if(strDirection == "Left to right")
									{
										strValuePos=strValuePos1;
										strTimePos++;
									}
								}


								// Steps the displayed time by one interval. This happens only for
								// processed elements, so null entries in ArrayfinalValues do not
								// advance the time.
								if(Interval.ToUpper() =="MONTH")	
									originalDate =originalDate.AddMonths(1);				//original starting time as DateTime
								else
									originalDate = originalDate.AddSeconds(interval);		//original starting time as DateTime
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				// Any failure is shown in the error dialog instead of propagating. The finally
				// block still restores strDirection.
				ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
				ee.ShowDialog();
			}
			finally
			{
				strDirection = strUserDirection;
			}
		}

        /// <summary>
        /// Handles the "all values" case: every DataRow of the single block in ArrayfinalValues[1]
        /// becomes one grid line, with its own DATE as the time stamp. An array of any length other
        /// than 2 writes nothing.
        /// </summary>
        public void m_Export_ReductionValuesforAll_To_xl(AxMSFlexGrid ValueGrid, bool finalGrid)
        {
            string strUserDirection = strDirection;
            try
            {
                if (strDirection == "Top to bottom")
                    strDirection = "Left to right";
                else if (strDirection == "Left to right")
                    strDirection = "Top to bottom";
                DateTime originalDate;

                double interval = 0;
                if (Interval.ToUpper() != "MONTH")
                    interval = Convert.ToDouble(Interval);

                originalDate = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                originalDate = originalDate.ToLocalTime();
                string strDateTime;
                //original starting time as shown on screen
                strDateTime = "";
                int RowsCnt;
                RowsCnt = RMSREPORTS.arrObjectDBValue.Length;

                if (finalGrid)
                {
                    if (strDirection == "Top to bottom")
                        RowsCnt = RMSREPORTS.arrObjectDBValue.Length;
                }

                if (RowsCnt >= 300)
                    RowsCnt = 300;				//in excel, 300 is the max in the grid

                if (finalGrid && strDirection == "Top to bottom")
                    RowsCnt = 25;

                //max count
                if (CellCount != null && CellCount != "")
                    if (finalGrid)
                        if (Convert.ToInt32(CellCount) < RowsCnt)
                            RowsCnt = Convert.ToInt32(CellCount);

                if (RowsCnt >= RMSREPORTS.ArrayfinalValues.Length)
                    RowsCnt = RMSREPORTS.ArrayfinalValues.Length - 1;

                int strValuePos = 1;
                int strTimePos = 1;
                int strValuePos1 = strValuePos;
                int strTimePos1 = strTimePos;

                if (!finalGrid)
                {
                    if (RowsCnt >= 300)
                        RowsCnt = 300;
                    strValuePos = 2;
                    strValuePos1 = 2;
                }

                if (finalGrid && TimeStamps)
                {
                    if (strDirection == "Left to right")
                    { strValuePos = 2; strValuePos1 = 2; }
                    else
                    { strTimePos = 2; strTimePos1 = 2; }
                }
                bool b_DateTime;
                b_DateTime = false;
                // Unlike the interval writer, "Start time" and "Stop time" mark timestamp output
                // for any ReductionPar, not only Period(s).
                if ((ReductionPar == "Value(s)" && AdditionalRedt == "Value time") || (ReductionPar == "Changes" && AdditionalRedt == "Value time")
                    || (AdditionalRedt == "Start time") || (AdditionalRedt == "Stop time"))
                    b_DateTime = true;

                // Default time stamp. A row with an empty DATE keeps whatever time was shown for
                // the previous row.
                strDateTime = originalDate.ToShortDateString() + " " + originalDate.ToLongTimeString();

                if (RMSREPORTS.ArrayfinalValues.Length == 2)		//becoz 'ArrayfinalValues' has 1st ele as null
                {
                    Object[] Value;
                    Value = (Object[])RMSREPORTS.ArrayfinalValues[1];
                    DataRow[] Dr;

                    if (Value != null)
                    {
                        Dr = (DataRow[])Value[1];
                        if (Dr.Length > 0)
                        {
                            string Fetch = "";

                            if (Dr[0] != null)
                                Fetch = Dr[0].ToString();

                            // Lines written = min(grid rows - 1, Dr.Length). For example, a
                            // preview grid sized to 305 rows with 50 data rows writes 50 lines,
                            // and with 400 data rows writes 304.
                            int RowCount = ValueGrid.Rows - 1;               //Reduced by 1 for the 'Value Column' Index (already entered, if time)
                            int ValCount = Dr.Length;
                            if (RowCount > ValCount)
                                RowCount = ValCount;

                            for (int contRow = 0; contRow < RowCount; contRow++)
                            {
                                Fetch = Dr[contRow]["DVAL"].ToString();

                                // Duration(period) DATE text is shown as stored. Any other
                                // non-empty DATE is parsed and shown in local time.
                                if (AdditionalRedt == "Duration(period)")
                                    strDateTime = Dr[contRow]["DATE"].ToString();
                                else if (Dr[contRow]["DATE"].ToString() != "")
                                    strDateTime = Convert.ToDateTime(Dr[contRow]["DATE"].ToString()).ToLocalTime().ToString();

                                m_TextToBeInserted(ref Fetch);
                                //Time
                                if (finalGrid)
                                {
                                    if (TimeStamps)
                                    {
                                        if (strDirection == "Left to right")
                                            ValueGrid.set_TextMatrix(strTimePos, 1, strDateTime);
                                        else
                                            ValueGrid.set_TextMatrix(1, strValuePos, strDateTime);
                                    }
                                }
                                else
                                    ValueGrid.set_TextMatrix(strTimePos, 1, strDateTime);

                                //Value
                                if (b_DateTime)
                                {
                                    // strDateTime is already in local time here, so Period(s)
                                    // output only trims it to HH:mm:ss without converting it
                                    // again.
                                    if (ReductionPar == "Period(s)")
                                    {
                                        DateTime date1 = Convert.ToDateTime(strDateTime);
                                        string strPeriodTime = date1.ToString("HH") + ":" + date1.ToString("mm") + ":" + date1.ToString("ss");
                                        m_TextToBeInserted(ref strPeriodTime);
                                        ValueGrid.set_TextMatrix(strTimePos, strValuePos, strPeriodTime);
                                    }
                                    else
                                        ValueGrid.set_TextMatrix(strTimePos, strValuePos, strDateTime);
                                }
                                else
                                    ValueGrid.set_TextMatrix(strTimePos, strValuePos, Fetch);

                                // Each data row moves one line across and returns to the first
                                // value slot. There is no LeaveCell check in this writer.
                                if (strDirection == "Top to bottom")
                                {
                                    strTimePos = strTimePos1;
                                    strValuePos++;
                                }
                                else if (strDirection == "Left to right")
                                {
                                    strValuePos = strValuePos1;
                                    strTimePos++;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
                ee.ShowDialog();
            }
            finally
            {
                strDirection = strUserDirection;
            }
        }

		

		/// <summary>
		/// Writes one value per interval for Changes with a sub-reduction: the first DataRow in
		/// slot 2 of each ArrayfinalValues element, rounded to four decimals. Unlike the two
		/// writers above, it uses strDirection without swapping it, except that the preview forces
		/// "Top to bottom".
		/// </summary>
		private void m_Export_Values_SubReduction_To_xl(AxMSFlexGrid ValueGrid,bool finalGrid)
		{
			string strUserDirection = strDirection;
			try
			{
				string strDateTime="";
				DateTime originalDate;
				originalDate = new DateTime();
				double interval = 0;	//Time Interval
				if(Interval.ToUpper() != "MONTH")
					interval = Convert.ToDouble(Interval);
				originalDate = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
				// Final "Top to bottom" starts from the arrObjectDBValue count and "Left to right"
				// from 25. The cap below also limits a final grid to 25. For example, 40 database
				// rows with CellCount "30" give 25.
				int RowsCnt=0;
				if(finalGrid && strDirection == "Top to bottom")
				{
					RowsCnt=RMSREPORTS.arrObjectDBValue.Length;
				}
				if(finalGrid && strDirection == "Left to right")
				{
					RowsCnt=25;
				}

				//max count
				if(CellCount!=null&&CellCount!="")
					if(finalGrid)
						if(Convert.ToInt32(CellCount)<RowsCnt) 
							RowsCnt=Convert.ToInt32(CellCount);

				int strValuePos=1;
				int strTimePos=1;
				double range;
				string strObjValue="";
				int cntr=0;
				if(ValueCount!="")
					cntr=Convert.ToInt32(ValueCount);

				if(cntr>25)
					cntr=25;

				// The preview grid always runs top to bottom; strDirection is restored when the
				// method ends.
				if(!finalGrid)		
				{
					// The preview writes one line per ArrayfinalValues element after index 0,
					// capped at 300, with values in column 2 and times in column 1.
					RowsCnt=RMSREPORTS.ArrayfinalValues.Length-1;
					if(RowsCnt>=300)
						RowsCnt=300;
					strValuePos=2;
					strDirection = "Top to bottom";
				}
				else if(finalGrid && RowsCnt>25)
					RowsCnt=25;

				for (int jk=1; jk<=RowsCnt;jk++)
				{
					Object[] Value;
					// Only the first call shifts the time: Convert.ToDateTime gives an unspecified
					// kind that is treated as UTC. After that the kind is Local, and AddSeconds or
					// AddMonths keep it, so later calls return the same value.
					originalDate = originalDate.ToLocalTime();
					strDateTime = originalDate.ToShortDateString()  + " " + originalDate.ToLongTimeString();
					strObjValue = "";
					DataRow[] Dr;
					// Indexes past the end of ArrayfinalValues still produce a cell, holding an
					// empty value plus any inserted text.
					if(RMSREPORTS.ArrayfinalValues.Length-1>=jk)
					{						
						Value = (Object[])RMSREPORTS.ArrayfinalValues[jk];
						Dr = (DataRow[])Value[2];
						if(Dr.Length>=1 )
						{
							if(!Dr[0].IsNull("DVAL"))
							{
								range = Convert.ToDouble(Dr[0]["DVAL"].ToString());
								range = Math.Round(range,4,MidpointRounding.AwayFromZero);
								strObjValue = range.ToString();
							}
						}
					}
					m_TextToBeInserted(ref strObjValue);
					// With time stamps on a final grid, the value is offset one step past the time
					// slot: one column right in "Top to bottom", one row down otherwise.
					if(finalGrid && TimeStamps)
					{
						if(strDirection == "Top to bottom")
							ValueGrid.set_TextMatrix(strTimePos,strValuePos+1,strObjValue);
						else
							ValueGrid.set_TextMatrix(strTimePos+1,strValuePos,strObjValue);
					}
					else
						ValueGrid.set_TextMatrix(strTimePos,strValuePos,strObjValue);


					// The time stamp is written only when the position advances, so with LeaveCell
					// an empty interval leaves no time behind. The displayed time still steps
					// forward below.
					bool bLeaveFlag=false;
					if(LeaveCell)
					{
						if(strObjValue!="")
							bLeaveFlag=true;
					}
					else
						bLeaveFlag=true;
					
					if(bLeaveFlag)
					{
						if(finalGrid)
						{
							if(TimeStamps)
							{
								if(strDirection == "Top to bottom")
									ValueGrid.set_TextMatrix(strTimePos,1,strDateTime);
								else
									ValueGrid.set_TextMatrix(1,strValuePos,strDateTime);
							}
						}
						else
							ValueGrid.set_TextMatrix(strTimePos,1,strDateTime);

						if(strDirection == "Top to bottom")
							strTimePos++;
						else if(strDirection == "Left to right")
							strValuePos++;
					}

					if(Interval.ToUpper() =="MONTH")	
						originalDate =originalDate.AddMonths(1);
					else
						originalDate = originalDate.AddSeconds(interval);
				}
			}
			catch(Exception e)
			{
				ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
				ee.ShowDialog();
			}
			finally
			{
				strDirection = strUserDirection;
			}
		}

        
        /// <summary>
        /// Writes one line per database row from RMSREPORTS.arrObjectDBValue, for reductions whose
        /// results are single values per interval. Values are formatted by sub-reduction, then
        /// placed by fillCellsToGrid or LeaveCellsToGrid. strDirection is used unswapped.
        /// </summary>
        public void m_Export_ReductionValues_To_Grid(AxMSFlexGrid ValueGrid, bool finalGrid, string strSubReduction)
        {
            try
            {
                DateTime originalDate;
                double interval;
                if (Interval.ToUpper() == "MONTH")
                    interval = 0;
                else
                    interval = Convert.ToDouble(Interval);

                originalDate = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                originalDate = originalDate.ToLocalTime();
                string strDateTime;
                //original starting time as shown on screen
                strDateTime = "";
                // Preview layout: time in column 1 and value in column 2. On a final grid without
                // time stamps both positions become 1, so in LeaveCellsToGrid the value, written
                // second, replaces the time.
                int strValuePos = 2;
                int strTimePos = 1;
                int RowsCnt;
                RowsCnt = RMSREPORTS.arrObjectDBValue.Length;
                int entry = 1;
                
                if (finalGrid && strDirection == "Top to bottom")
                {
                    RowsCnt = RMSREPORTS.arrObjectDBValue.Length;
                    if (TimeStamps)
                    {	//initially : false
                        strValuePos = 2;
                        strTimePos = 1;
                    }
                    else
                        strValuePos = 1; 
                }

                entry = 1;
                // Caps the work at 300 rows. A final "Left to right" grid takes min(rows, 25), for
                // example 12 rows give 12 and 80 rows give 25, before the CellCount limit.
                if (RowsCnt > 300)
                    RowsCnt = 300;
                
                if (finalGrid && strDirection == "Left to right")
                {
                    if (TimeStamps)
                    {
                        strValuePos = 2;
                        strTimePos = 1;
                    }
                    else
                        strValuePos = 1; 
                    if (RMSREPORTS.arrObjectDBValue.Length < 25)
                        RowsCnt = RMSREPORTS.arrObjectDBValue.Length;
                    else
                        RowsCnt = 25;
                }
                
                //max count
                if (CellCount != null && CellCount != "")
                    if (finalGrid)
                        if (Convert.ToInt32(CellCount) < RowsCnt)
                            RowsCnt = Convert.ToInt32(CellCount);

                for (int jk = 1; jk <= RowsCnt; jk++)
                {
                    strDateTime = originalDate.ToShortDateString() + " " + originalDate.ToLongTimeString();
                    if (RMSREPORTS.arrObjectDBValue[jk - 1] != null)
                    {
                        string strObjValue = "";
                        if (!RMSREPORTS.arrObjectDBValue[jk - 1].IsNull("DVAL") && RMSREPORTS.arrObjectDBValue[jk - 1]["DVAL"].ToString() != "")
                            strObjValue = RMSREPORTS.arrObjectDBValue[jk - 1]["DVAL"].ToString();

                        if (strObjValue != "")
                        {
                            // A "Value time" sub-reduction stores a date in DVAL, which is shown
                            // in local time. "Duration(sum period)" stays as stored. Other
                            // non-String values are rounded to four decimals.
                            if (strSubReduction == "Value time")
                                strObjValue = Convert.ToDateTime(strObjValue).ToLocalTime().ToString();
                            else if (strSubReduction != "Duration(sum period)")
                            {
                                if (strObjectType != "String")
                                {
                                    double range = Convert.ToDouble(strObjValue);
                                    range = Math.Round(range, 4, MidpointRounding.AwayFromZero);
                                    strObjValue = range.ToString();
                                }
                            }
                        }
                        // With LeaveCell set, empty values are skipped and non-empty ones are
                        // packed into consecutive lines tracked by entry. Without it, each row
                        // goes to line jk and empty rows leave blank cells.
                        if (LeaveCell)
                            fillCellsToGrid(ValueGrid, jk, strValuePos, strTimePos, strDateTime, strObjValue, ref entry);
                        else
                            LeaveCellsToGrid(ValueGrid, jk, strValuePos, strTimePos, strDateTime, strObjValue);
                    }
                    if (Interval.ToUpper() == "MONTH")
                        originalDate = originalDate.AddMonths(1);
                    else
                        originalDate = originalDate.AddSeconds(interval);
                }
            }
            catch (Exception e)
            {
                ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
                ee.ShowDialog();
            }
        }
        /// <summary>
        /// Writes a non-empty value, and its time only when TimeStamps is set, at line
        /// n_fillCellPos. It then moves that shared counter to the next free line. n_Index is used
        /// only to look up the source row for text insertion.
        /// </summary>
        public void fillCellsToGrid(AxMSFlexGrid ValueGrid, int n_Index, int n_ValuePos, int n_TimePos, string strDateTime, string strObjValue, ref int n_fillCellPos)
        {
            if (strObjValue != "")
            {
                m_TextToBeInserted(ref strObjValue, n_Index);
                if (strDirection == "Top to bottom")
                {
                    if (TimeStamps)
                        ValueGrid.set_TextMatrix(n_fillCellPos, n_TimePos, strDateTime);
                    ValueGrid.set_TextMatrix(n_fillCellPos, n_ValuePos, strObjValue);
                }
                else if (strDirection == "Left to right")
                {
                    if (TimeStamps)
                        ValueGrid.set_TextMatrix(n_TimePos, n_fillCellPos, strDateTime);
                    ValueGrid.set_TextMatrix(n_ValuePos, n_fillCellPos, strObjValue);
                }
                n_fillCellPos = n_fillCellPos + 1;
            }
        }
		/// <summary>
		/// Maps a digital number to its state name, then adds TextToInsert before or after the
		/// value. n_Index is the 1-based index into arrObjectDBValue that is checked for a null
		/// DVAL. For example, "12.5" with " kW" and AfterData set becomes "12.5 kW".
		/// </summary>
		public void m_TextToBeInserted(ref string strObjValue,int n_Index)
		{
            //To convert to Text Value In case Object is Digital.
            if (strObjectType == "Digital" && Utilities.CheckDigitalState(ReductionPar, AdditionalRedt))
            {
                if (strObjValue != "")
                    strObjValue = RMSREPORTS.GetDigitalStateName(dsDigitalState, Convert.ToInt32(strObjValue));
            }

			// With DataFound set, text is added only when the source row has a DVAL, and with
			// EventFound also set, only when EventName is non-empty. EventFound alone needs both
			// conditions, and with neither flag set the text is always added.
			if(DataFound) //InsertText
			{
					if(!RMSREPORTS.arrObjectDBValue[n_Index-1].IsNull("DVAL"))
					{
						if(EventFound)
						{
							if(EventName!="")
							{
								if(AfterData)
									strObjValue = strObjValue + TextToInsert;
								else
									strObjValue = TextToInsert + strObjValue;
							}
						}
						else
						{
							if(AfterData)
								strObjValue = strObjValue + TextToInsert;
							else
								strObjValue = TextToInsert + strObjValue;
						}
					}
			}
			else if(EventFound)
			{
				if(EventName!="")
					if(!RMSREPORTS.arrObjectDBValue[n_Index-1].IsNull("DVAL"))
					{
						if(AfterData)
							strObjValue = strObjValue + TextToInsert;
						else
							strObjValue = TextToInsert + strObjValue;
					}
			}
			else
			{
				if(AfterData)
					strObjValue = strObjValue + TextToInsert;
				else
					strObjValue = TextToInsert + strObjValue;
			}
		}
		/// <summary>
		/// Same digital-state step as the indexed overload. Text insertion is then left entirely to
		/// Utilities.DisplayFormat, which gets the flags, with no check of a source row.
		/// </summary>
		public void m_TextToBeInserted(ref string strObjValue)
		{
            //To convert to Text Value In case Object is Digital.
            if (strObjectType == "Digital" && Utilities.CheckDigitalState(ReductionPar, AdditionalRedt))
            {
                if (strObjValue != "")
                    strObjValue = RMSREPORTS.GetDigitalStateName(dsDigitalState, Convert.ToInt32(strObjValue));
            }
            strObjValue = Utilities.DisplayFormat(DataFound, EventFound, AfterData, EventName, strObjValue, TextToInsert);
        }
		/// <summary>
		/// Writes the time and the value at line n_Index whether or not the value is empty or
		/// TimeStamps is set: as rows in "Top to bottom" and as columns in "Left to right". Text
		/// insertion runs outside the try, so its exceptions reach the caller's catch.
		/// </summary>
		public void LeaveCellsToGrid(AxMSFlexGrid ValueGrid,int n_Index,int n_ValuePos,int n_TimePos,string strDateTime,string strObjValue)
		{
			m_TextToBeInserted(ref strObjValue,n_Index);
            try
            {
                if (strDirection == "Top to bottom")
                {
                    ValueGrid.set_TextMatrix(n_Index, n_TimePos, strDateTime);
                    ValueGrid.set_TextMatrix(n_Index, n_ValuePos, strObjValue);
                }
                else if (strDirection == "Left to right")
                {
                    ValueGrid.set_TextMatrix(n_TimePos, n_Index, strDateTime);
                    ValueGrid.set_TextMatrix(n_ValuePos, n_Index, strObjValue);
                }
            }
            catch (Exception e)
            {
                ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
                ee.ShowDialog();
            }
		}
		/// <summary>
		/// Entry point after a reduction. The branches are tested in order and the first match
		/// wins, so moving a test changes which writer handles overlapping cases. Interval is
		/// compared as text with "0", so only that exact string counts as zero.
		/// </summary>
		public void m_PopulateAfterReduction(AxMSFlexGrid ValueGrid,bool finalGrid)
		{
			try
			{
				ValueGrid.Clear();
				// Only the preview grid is sized here, with m_SetFinalGridSize. A final grid is
				// cleared but not resized.
				if(!finalGrid)
					m_SetFinalGridSize(ValueGrid,finalGrid,strDirection,false);

                if (strObjectType == "Digital")
                {
                    // Loaded before any writer runs, because both m_TextToBeInserted overloads
                    // read dsDigitalState for Digital objects.
                    dsDigitalState = DBAccess.m_Digital_State(strObjName, strArea);
                }
                //Note: 'ValueGrid' name identifies the Grid from which the final values are returned after selection and subsequent reduction
				string ReturnPar=ReductionPar;
				string ReturnSub=AdditionalRedt;

                //Check for only Text OR Text+Value OR Text+Value+'Value Time'
				if(ReductionPar == "Text String")
				{
					// A text string with no sub-reduction and a nonzero interval uses the interval
					// writer. Every other text-string case uses the all-values writer.
					if(AdditionalRedt == "" && Interval != "0")
						m_Export_Values_Reduction_To_xl(ValueGrid,finalGrid);
					else
						m_Export_ReductionValuesforAll_To_xl(ValueGrid,finalGrid);	
				}
				else if((ReturnSub == "" || ReturnSub == "Value time") && ReturnPar != "Value(s)" && ReturnPar != "Changes")
				{
					//FOR NON TIME-BASED REDUCTIONS
					m_Export_ReductionValues_To_Grid(ValueGrid,finalGrid,ReturnSub);
				}
				else if(ReturnPar == "Period(s)" && Interval == "0" && 
					AdditionalRedt != "Duration(sum period)" && AdditionalRedt != "Count")
					//PERIOD && INTERVAL==0
					m_Export_ReductionValuesforAll_To_xl(ValueGrid,finalGrid);

				else if(ReturnPar == "Period(s)" && Interval != "0" && AdditionalRedt != "Duration(sum period)" && AdditionalRedt != "Count")
					//PERIOD && INTERVAL!=0
					m_Export_Values_Reduction_To_xl(ValueGrid,finalGrid);

				else if(ReturnPar == "Period(s)" && Interval != "0" && (AdditionalRedt == "Duration(sum period)" || AdditionalRedt == "Count"))
					//PERIOD && SUB_REDUCTION==SUM/COUNT
					m_Export_ReductionValues_To_Grid(ValueGrid,finalGrid,ReturnSub);

				else if(ReturnPar == "Period(s)" && Interval == "0" && (AdditionalRedt == "Duration(sum period)" || AdditionalRedt == "Count"))
					//PERIOD && SUB_REDUCTION==SUM/COUNT
					m_Export_ReductionValues_To_Grid(ValueGrid,finalGrid,ReturnSub);

				else if(ReturnPar == "Value(s)")
				{
					// Value(s) with a nonzero interval is written only when the sub-reduction is
					// empty or "Value time". Other sub-reductions with a nonzero interval match no
					// branch and write nothing.
					if((AdditionalRedt == "" || ReturnSub == "Value time") && Interval != "0")
						m_Export_Values_Reduction_To_xl(ValueGrid,finalGrid);
					else if(Interval == "0")		//ALL VALUES
						m_Export_ReductionValuesforAll_To_xl(ValueGrid,finalGrid);
				}

				else if(ReturnPar == "Changes" && (ReturnSub == "Value time" || ReturnSub == "") && Interval != "0")
					m_Export_Values_Reduction_To_xl(ValueGrid,finalGrid);

				else if(ReturnPar == "Changes" && (ReturnSub == "Value time" || ReturnSub == "") && Interval == "0")
					m_Export_ReductionValuesforAll_To_xl(ValueGrid,finalGrid);

				else if(ReturnPar == "Changes" && (ReturnSub != "Value time" || ReturnSub != "") && Interval != "0")
					m_Export_Values_SubReduction_To_xl(ValueGrid,finalGrid);

                else
                {
                    // The fallback shows one result from SubReductionValues[0], stamped with the
                    // start time. In the final grid it goes to row 1, and in "Left to right" with
                    // time stamps only the value is written, to cell (1,1). The preview value gets
                    // no text insertion.
                    if (RMSREPORTS.SubReductionValues[0] != null)
                    {
                        string strValue = RMSREPORTS.SubReductionValues[0]["DVAL"].ToString();
                        DateTime oSTime = Convert.ToDateTime(RMSREPORTS.strStartDayTime);
                        oSTime = oSTime.ToLocalTime();
                        string strDateTime = oSTime.ToString();
                        if (finalGrid)
                        {
                            m_TextToBeInserted(ref strValue);
                            if (strDirection == "Left to right" && TimeStamps)
                                ValueGrid.set_TextMatrix(1, 1, strValue);
                            else if (TimeStamps)
                            {
                                ValueGrid.set_TextMatrix(1, 1, strDateTime);
                                ValueGrid.set_TextMatrix(1, 2, strValue);
                            }
                            else
                                ValueGrid.set_TextMatrix(1, 1, strValue);

                        }
                        else
                        {
                            ValueGrid.set_TextMatrix(1, 1, strDateTime);
                            ValueGrid.set_TextMatrix(1, 2, strValue);
                        }
                    }
                }
			}
			catch(Exception e)
			{
				ErrorExceptionDetails ee = new ErrorExceptionDetails(e);
				ee.ShowDialog();
			}
		}

	}
}
