/*
 * Decides whether a task passes a stored filter by testing each of the filter's field conditions
 * against the task's value for that field. Evaluate walks the conditions in order and, for each
 * one, hands the field type, operator, filter value and task value to ConvertAndCompare.
 * ConvertAndCompare parses both strings into the field's type (flag, integer, date, double,
 * duration or text) and picks the matching Compare overload. Duration filter values are turned
 * into minutes using ProjectInfo's day length, so set ProjectInfo before Evaluate if the project
 * day is not 8 hours.
 */
namespace SPAInternal
{
	using System;
	using SPACommon;
	using System.Linq;
	using System.Linq.Expressions;
	using SPAInternal.Objects;

	public class FilterEvaluator
	{
		/// <summary>
		/// Stays null when no filter was supplied or found, and Evaluate then rejects every task.
		/// </summary>
		private FilterItem filterItem = null;
		/// <summary>
		/// Filled only by the string constructor; the FilterItem constructor does not look this ID
		/// up.
		/// </summary>
		private Guid AllTasksFilterID;

		/// <summary>
		/// The id must be Guid text, or the Guid constructor throws before any lookup happens.
		/// </summary>
		public FilterEvaluator(string filterId)
		{
			FilterItemManager fiMan = new FilterItemManager();
			this.filterItem = fiMan.GetFilterItem(new Guid(filterId));
			this.AllTasksFilterID = fiMan.GetAllTasksFilterID();
		}

		public FilterEvaluator(FilterItem filterItem)
		{
			this.filterItem = filterItem;
		}

		public SPACommon.ProjectInformation ProjectInfo { get; set; }

		/// <summary>
		/// An Or condition that passes ends the loop with true. Otherwise the result is true only
		/// if every And condition passed, and false when all conditions are Or and none matched.
		/// </summary>
		public bool Evaluate(SPACommon.IBelrovelTask task)
		{
			if (this.filterItem == null)
			{
				return false;
			}
			else
			{
				// A filter with no conditions matches every task.
				if ((this.filterItem.ID == this.AllTasksFilterID) || (this.filterItem.Items.Count == 0))
				{
					// Check for all tasks
					return true;
				}

				bool rtn = false;
				// Becomes false for good once any And condition fails, so a later passing And
				// cannot bring the result back to true.
				bool firstItem = true;
				foreach (FilterItemDetails fid in this.filterItem.Items)
				{
					bool stepRtn = false;
					string taskValue = BelrovelTask.GetValue(task, fid.FieldName);
					// Each condition's own AndOr text decides how its outcome is combined,
					// including the first condition's.
					AndOROperator andOrOp = DetermineAndOrOp(fid.AndOr);
					stepRtn = ConvertAndCompare(SPACommon.IBelrovelTaskFieldTypes.GetFieldType(fid.FieldName), fid.Operator, fid.Value, taskValue);

					if (stepRtn == true)
					{
						if (andOrOp == AndOROperator.AndOp)
						{
							if (firstItem == true)
							{
								// Example: And(pass), And(pass) gives true, but And(fail),
								// And(pass) gives false because firstItem is already false.
								rtn = true;
							}
							else
							{
								rtn = false;
							}
							firstItem = rtn;
						}
						else if (andOrOp == AndOROperator.OrOp)
						{
							rtn = true;
							break;
						}
					}
					else
					{
						// A failing Or condition leaves the result unchanged.
						if (andOrOp == AndOROperator.AndOp)
						{
							rtn = false;
							firstItem = rtn;
						}
					}
				}

				return rtn;
			}
		}

		/// <summary>
		/// The match ignores case, and any text other than "and" or "or" is treated as And.
		/// </summary>
		private AndOROperator DetermineAndOrOp(string andOr)
		{
			AndOROperator rtn = AndOROperator.AndOp;

			if (andOr.ToLower() == "and")
			{
				rtn = AndOROperator.AndOp;
			}
			else if (andOr.ToLower() == "or")
			{
				rtn = AndOROperator.OrOp;
			}

			return rtn;
		}


		/// <summary>
		/// Accepts whatever bool.TryParse accepts, plus "yes" and "no" in any case. It returns
		/// false only when none of these match.
		/// </summary>
		private bool BoolParse(string val, out bool ret)
		{
			bool tempRet = false;

			if (bool.TryParse(val, out tempRet) == true)
			{
				ret = tempRet;
				return true;
			}
			else
			{
				if (val.ToLower() == "yes")
				{
					ret = true;
					return true;
				}
				else if (val.ToLower() == "no")
				{
					ret = false;
					return true;
				}
				else
				{
					ret = false;
					return false;
				}
			}
		}

		/// <summary>
		/// Returns false whenever either value cannot be parsed for its field type. Field types not
		/// listed here fall through to a text comparison.
		/// </summary>
		private bool ConvertAndCompare(TaskFieldType fieldType, ComparisonOperator comparisonOperator, string itemValue, string taskValue)
		{
			if (fieldType == TaskFieldType.Flag)
			{
				bool taskVal = false;
				if (this.BoolParse(taskValue, out taskVal) == true)
				{
					bool itemVal = false;
					if (this.BoolParse(itemValue, out itemVal) == true)
					{
						return Compare(taskVal, itemVal, comparisonOperator);
					}
				}
			}
			else if (fieldType == TaskFieldType.Number || fieldType == TaskFieldType.BelrovelNumber)
			{
				// int.TryParse rejects decimals, so "3.5" on a number field fails the condition.
				int taskVal = 0;
				if (int.TryParse(taskValue, out taskVal) == true)
				{
					int itemVal = 0;
					if (int.TryParse(itemValue, out itemVal) == true)
					{
						return Compare(taskVal, itemVal, comparisonOperator);
					}
				}
			}
			else if (fieldType == TaskFieldType.Date)
			{
				DateTime taskVal = DateTime.MinValue;
				if (this.TrySPADateParse(taskValue, out taskVal) == true)
				{
					DateTime itemVal = DateTime.MinValue;
					if (this.TrySPADateParse(itemValue, out itemVal) == true)
					{
						return Compare(taskVal, itemVal, comparisonOperator);
					}
				}
			}
			else if (fieldType == TaskFieldType.Double || fieldType == TaskFieldType.BelrovelDouble)
			{
				double taskVal = 0.0;
				if (double.TryParse(taskValue, out taskVal) == true)
				{
					double itemVal = 0;
					if (double.TryParse(itemValue, out itemVal) == true)
					{
						return Compare(taskVal, itemVal, comparisonOperator);
					}
				}
			}
			else if (fieldType == TaskFieldType.Duration)
			{
				// Only the filter value carries a unit suffix; the task value is parsed as a plain
				// number and compared as minutes.
				string userItemVal = itemValue.Trim();
				DurationUnits durUnit = DurationUnits.Day;

				// "mo" must be checked before the single 'm', which means minutes. A value with no
				// known suffix keeps the Day default, so "3" means three days.
				if (userItemVal.EndsWith("mo"))
				{
					durUnit = DurationUnits.Month;
					userItemVal = userItemVal.Substring(0, userItemVal.Length - 2);
				}
				else if (userItemVal.Length > 0)
				{
					char unitInt = userItemVal[userItemVal.Length - 1];
					switch (unitInt)
					{
						case 'm':
						case 'h':
						case 'd':
						case 'w':
							{
								if (unitInt == 'd')
								{
									durUnit = DurationUnits.Day;
								}
								else if (unitInt == 'm')
								{
									durUnit = DurationUnits.Minute;
								}
								else if (unitInt == 'h')
								{
									durUnit = DurationUnits.Hour;
								}
								else if (unitInt == 'w')
								{
									durUnit = DurationUnits.Week;
								}

								// Example: "2w" becomes "2" with unit Week, and with an 8-hour day
								// that is 2 * 60 * 5 * 8 = 4800 minutes.
								userItemVal = userItemVal.Substring(0, userItemVal.Length - 1);
								break;
							}
					}
				}

				double taskVal = 0.0;
				if (double.TryParse(taskValue, out taskVal) == true)
				{
					double itemVal = 0;
					if (double.TryParse(userItemVal, out itemVal) == true)
					{
						return Compare(taskVal, ConvertToMinutes(itemVal, durUnit), comparisonOperator);
					}
				}
			}
			else
			{
				return Compare(taskValue, itemValue, comparisonOperator);
			}

			return false;
		}

		/// <summary>
		/// A week counts as 5 working days and a month as 20, each day lasting
		/// ProjectInfo.DayDuration hours or 8 when ProjectInfo is unset. Example: 1.5 days at 8
		/// hours is 1.5 * 60 * 8 = 720 minutes.
		/// </summary>
		private double ConvertToMinutes(double inputValue, DurationUnits inputUnits)
		{
			double dayDur = (this.ProjectInfo == null) ? 8.0 : this.ProjectInfo.DayDuration;

			switch (inputUnits)
			{
				case DurationUnits.Minute:
					{
						return inputValue;
					}
				case DurationUnits.Hour:
					{
						return inputValue * 60;
					}
				case DurationUnits.Day:
					{
						return inputValue * 60 * dayDur;
					}
				case DurationUnits.Week:
					{
						return inputValue * 60 * 5 * dayDur;
					}
				case DurationUnits.Month:
					{
						return inputValue * 60 * 20 * dayDur;
					}
				default:
					{
						return inputValue;
					}
			}
		}

		private bool TrySPADoubleParse(string val, out double dVal)
		{
			dVal = -1.0;
			return true;
		}

		/// <summary>
		/// Empty input fails. Other text goes to DateTime.TryParse, which reads it with the current
		/// culture.
		/// </summary>
		private bool TrySPADateParse(string val, out DateTime outDateTime)
		{
			outDateTime = DateTime.MinValue;

			if (string.IsNullOrEmpty(val) == true)
			{
				return false;
			}
			else
			{
				// "NA" leaves outDateTime at DateTime.MinValue, which is earlier than any parsed
				// date. So lt and le pass against it, and gt and ge fail.
				if (val.ToUpper() == "NA")
				{
					// Add in so it will compare wrong and return null in the find
					return true;
				}

				if (DateTime.TryParse(val, out outDateTime) == true)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Flags support only equality and inequality; every other operator yields false.
		/// </summary>
		private bool Compare(bool taskValue, bool itemValue, SPACommon.ComparisonOperator comparisonOperator)
		{
			bool rtn = false;

			switch (comparisonOperator)
			{
				case ComparisonOperator.eo:
					{
						if (taskValue == itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ne:
					{
						if (taskValue != itemValue)
						{
							rtn = true;
						}
						break;
					}
			}

			return rtn;
		}

		/// <summary>
		/// Any operator outside the six ordering ones yields false. The text operators, such as
		/// contains, fall into this case.
		/// </summary>
		private bool Compare(DateTime taskValue, DateTime itemValue, SPACommon.ComparisonOperator comparisonOperator)
		{
			bool rtn = false;

			switch (comparisonOperator)
			{
				case ComparisonOperator.eo:
					{
						if (taskValue == itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ne:
					{
						if (taskValue != itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.gt:
					{
						if (taskValue > itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ge:
					{
						if (taskValue >= itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.lt:
					{
						if (taskValue < itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.le:
					{
						if (taskValue <= itemValue)
						{
							rtn = true;
						}
						break;
					}
			}

			return rtn;
		}

		/// <summary>
		/// Has the same operator coverage as the DateTime overload; text operators yield false.
		/// </summary>
		private bool Compare(int taskValue, int itemValue, SPACommon.ComparisonOperator comparisonOperator)
		{
			bool rtn = false;

			switch (comparisonOperator)
			{
				case ComparisonOperator.eo:
					{
						if (taskValue == itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ne:
					{
						if (taskValue != itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.gt:
					{
						if (taskValue > itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ge:
					{
						if (taskValue >= itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.lt:
					{
						if (taskValue < itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.le:
					{
						if (taskValue <= itemValue)
						{
							rtn = true;
						}
						break;
					}
			}

			return rtn;
		}

		/// <summary>
		/// Arguments should be in the correct units of time based on the field the task value is 
		/// being pulled from.
		/// </summary>
		private bool Compare(double taskValue, double itemValue, SPACommon.ComparisonOperator comparisonOperator)
		{
			// Equality here is exact floating-point equality, so a value such as 0.1 + 0.2 is not
			// equal to 0.3.
			bool rtn = false;

			switch (comparisonOperator)
			{
				case ComparisonOperator.eo:
					{
						if (taskValue == itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ne:
					{
						if (taskValue != itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.gt:
					{
						if (taskValue > itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ge:
					{
						if (taskValue >= itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.lt:
					{
						if (taskValue < itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.le:
					{
						if (taskValue <= itemValue)
						{
							rtn = true;
						}
						break;
					}
			}

			return rtn;
		}

		/// <summary>
		/// The contains and notcontain cases compare lowercased copies, while eo and ne compare
		/// ordinally with case. Ordering operators such as gt yield false.
		/// </summary>
		private bool Compare(string taskValue, string itemValue, SPACommon.ComparisonOperator comparisonOperator)
		{
			bool rtn = false;
			switch (comparisonOperator)
			{
				case ComparisonOperator.contains:
					{
						if (taskValue.ToLower().Contains(itemValue.ToLower()))
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.containsmatchcase:
					{
						if (taskValue.Contains(itemValue))
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.notcontain:
					{
						if (!(taskValue.ToLower().Contains(itemValue.ToLower())))
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.eo:
					{
						if (taskValue == itemValue)
						{
							rtn = true;
						}
						break;
					}
				case ComparisonOperator.ne:
					{
						if (taskValue != itemValue)
						{
							rtn = true;
						}
						break;
					}
			}

			return rtn;
		}
	}
}
