using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SPACommon.Objects
{
	/// <summary>
	/// One criterion as a report or the criteria library holds it: what scores it (a criteria plugin
	/// by CriteriaId or an SPA filter by FilterId), how the score is graded and weighted, whether
	/// justification applies, and what the user may see and change of it.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(CriteriaOperatorType))]
	[XmlInclude(typeof(CriteriaFieldType))]
	public class Criteria
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string CriteriaId { get; set; }
		public string FilterId { get; set; }
		public ScoringSource ScoringSource { get; set; }
		public ScoreType ScoreType { get; set; }
		public GradingType Grading { get; set; }
		public double LeftValue { get; set; }
		public double MiddleValue { get; set; }
		public double EndValue { get; set; }
		public double ScaleLeft { get; set; }
		public double ScaleRight { get; set; }
		public int ScoreColorCount { get; set; }
		public bool CountOnly { get; set; }
		public bool Weighted { get; set; }
		public double Weight { get; set; }
		public bool AllowsJustification { get; set; }
		public string JustificationField { get; set; }
		public bool JustificationAffectsScoring { get; set; }
		public bool GlobalJustificationFlagOn { get; set; }
		public bool ReadOnly { get; set; }
		public bool DescriptionVisible { get; set; }
		public bool ScoringVisible { get; set; }
		public bool GradingVisible { get; set; }
		public bool PrerequisitesVisible { get; set; }
		public bool CoachVisible { get; set; }
		public bool OverallScoreVisible { get; set; }
		public bool JustificationVisible { get; set; }
		public bool DescriptionEditable { get; set; }
		public bool RemovableFromManager { get; set; }

		/// <summary>
		/// The number of the 14 point assessment check this criterion stands for, or -1.
		/// </summary>
		public int DCMA14PtNumber { get; set; }
		public List<CriteriaInput> CriteriaInputs { get; set; }
		public string HelpFile { get; set; }
		public string Rationale { get; set; }
		public string FixRecommendation { get; set; }
		public string Formula { get; set; }

		/// <summary>
		/// The copy has its own list of inputs, each input copied as CriteriaInput.Clone copies.
		/// </summary>
		public Criteria Clone()
		{
			Criteria criteria = (Criteria)this.MemberwiseClone();
			if (CriteriaInputs != null)
			{
				criteria.CriteriaInputs = CriteriaInputs.ConvertAll(p => p == null ? null : p.Clone());
			}
			return criteria;
		}
	}
}
