/*
 * Holds one row of a report: its identifying and descriptive text, result and justified task
 * counts with display strings, a threshold, a sort key and a rendered score. The task count
 * strings follow a singular or plural rule. The rendered score is created on demand, so
 * DisplayColorBarGauge can always be read without a null check. A score assigned later replaces
 * the default one.
 */
using SPACommon;

namespace SPAInternal.Objects
{
	public class GASPReportItem
    {
		/// <summary>
		/// Null until RenderedScore is first read or set.
		/// </summary>
		private RenderedScore renderedScore;


		public string ID
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        public string SubCategory
        {
            get;
            set;
        }

        public string CoachData
        {
            get;
            set;
        }

        public string Criteria
        {
            get;
            set;
        }

        public bool IsCalculated
        {
            get;
            set;
        }

        public int ResultTaskCount
        {
            get;
            set;
        }

        /// <summary>
        /// Only a count of exactly one is singular: 1 gives "1 task", while 0 gives "0 tasks" and 3
        /// gives "3 tasks".
        /// </summary>
        public string ResultTaskString
        {
            get
            {
                if (ResultTaskCount == 1)
                {
                    return ResultTaskCount.ToString() + " task";
                }
                else
                {
                    return ResultTaskCount + " tasks";
                }
            }
        }

        public string ResultString
        {
            get;
            set;
        }

        public string Threshold
        {
            get;
            set;
        }

        public string ThresholdDescription
        {
            get;
            set;
        }

        public int JustifiedTaskCount
        {
            get;
            set;
        }

        /// <summary>
        /// Uses the same singular and plural rule as ResultTaskString, applied to
        /// JustifiedTaskCount.
        /// </summary>
        public string JustifiedTaskCountString
        {
            get
            {
                if (JustifiedTaskCount == 1)
                {
                    return JustifiedTaskCount.ToString() + " task";
                }
                else
                {
                    return JustifiedTaskCount + " tasks";
                }
            }
        }

		public int SortOrder
		{
			get;
			set;
		}

		/// <summary>
		/// Reading this creates a default RenderedScore if none has been assigned.
		/// </summary>
		public bool DisplayColorBarGauge
		{
			get
			{
				return RenderedScore.DisplayColorGauge;
			}
		}

		public RenderedScore RenderedScore
		{
			get
			{
				// This also runs after the property is set to null, so the getter never returns
				// null.
				if (renderedScore == null)
				{
					renderedScore = new RenderedScore();
				}
				return renderedScore;
			}
			set
			{
				renderedScore = value;
			}
		}

		/// <summary>
		/// Only IsCalculated is set explicitly here; the counts start at zero and the strings at
		/// null.
		/// </summary>
		public GASPReportItem()
        {
            IsCalculated = false;
        }
	}
}
