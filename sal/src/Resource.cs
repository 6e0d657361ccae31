namespace sal
{
    /// <summary>
    /// One resource of a schedule or of its resource pool. Every field starts out null and is set by the readers.
    /// </summary>
    public class Resource
    {
        private ResourceACWP _ACWP;
        private ResourceAccrueAt _AccrueAt;
        private ResourceActualCost _ActualCost;
        private ResourceActualOvertimeCost _ActualOvertimeCost;
        private ResourceActualOvertimeWork _ActualOvertimeWork;
        private ResourceActualWork _ActualWork;
        private ResourceAvailableFromDate _AvailableFromDate;
        private ResourceAvailableToDate _AvailableToDate;
        private ResourceBCWP _BCWP;
        private ResourceBCWS _BCWS;
        private ResourceCalendar _BaseCalendar;
        private ResourceBaseline10Cost _Baseline10Cost;
        private ResourceBaseline10Work _Baseline10Work;
        private ResourceBaseline1Cost _Baseline1Cost;
        private ResourceBaseline1Work _Baseline1Work;
        private ResourceBaseline2Cost _Baseline2Cost;
        private ResourceBaseline2Work _Baseline2Work;
        private ResourceBaseline3Cost _Baseline3Cost;
        private ResourceBaseline3Work _Baseline3Work;
        private ResourceBaseline4Cost _Baseline4Cost;
        private ResourceBaseline4Work _Baseline4Work;
        private ResourceBaseline5Cost _Baseline5Cost;
        private ResourceBaseline5Work _Baseline5Work;
        private ResourceBaseline6Cost _Baseline6Cost;
        private ResourceBaseline6Work _Baseline6Work;
        private ResourceBaseline7Cost _Baseline7Cost;
        private ResourceBaseline7Work _Baseline7Work;
        private ResourceBaseline8Cost _Baseline8Cost;
        private ResourceBaseline8Work _Baseline8Work;
        private ResourceBaseline9Cost _Baseline9Cost;
        private ResourceBaseline9Work _Baseline9Work;
        private ResourceBaselineCost _BaselineCost;
        private ResourceBaselineWork _BaselineWork;
        private ResourceBookingType _BookingType;
        private ResourceCV _CV;
        private ResourceCanLevel _CanLevel;
        private ResourceCode _Code;
        private ResourceCost _Cost;
        private ResourceCost1 _Cost1;
        private ResourceCost10 _Cost10;
        private ResourceCost2 _Cost2;
        private ResourceCost3 _Cost3;
        private ResourceCost4 _Cost4;
        private ResourceCost5 _Cost5;
        private ResourceCost6 _Cost6;
        private ResourceCost7 _Cost7;
        private ResourceCost8 _Cost8;
        private ResourceCost9 _Cost9;
        private ResourceCostPerUse _CostPerUse;
        private Set<CostRateTable> _CostRateTables;
        private ResourceCostVariance _CostVariance;
        private ResourceCreatedDate _CreatedDate;
        private ResourceDate1 _Date1;
        private ResourceDate10 _Date10;
        private ResourceDate2 _Date2;
        private ResourceDate3 _Date3;
        private ResourceDate4 _Date4;
        private ResourceDate5 _Date5;
        private ResourceDate6 _Date6;
        private ResourceDate7 _Date7;
        private ResourceDate8 _Date8;
        private ResourceDate9 _Date9;
        private ResourceDuration1 _Duration1;
        private ResourceDuration10 _Duration10;
        private ResourceDuration2 _Duration2;
        private ResourceDuration3 _Duration3;
        private ResourceDuration4 _Duration4;
        private ResourceDuration5 _Duration5;
        private ResourceDuration6 _Duration6;
        private ResourceDuration7 _Duration7;
        private ResourceDuration8 _Duration8;
        private ResourceDuration9 _Duration9;
        private ResourceEMailAddress _EMailAddress;
        private ResourceFinishDate _FinishDate;
        private ResourceFinishDate1 _FinishDate1;
        private ResourceFinishDate10 _FinishDate10;
        private ResourceFinishDate2 _FinishDate2;
        private ResourceFinishDate3 _FinishDate3;
        private ResourceFinishDate4 _FinishDate4;
        private ResourceFinishDate5 _FinishDate5;
        private ResourceFinishDate6 _FinishDate6;
        private ResourceFinishDate7 _FinishDate7;
        private ResourceFinishDate8 _FinishDate8;
        private ResourceFinishDate9 _FinishDate9;
        private ResourceFlag1 _Flag1;
        private ResourceFlag10 _Flag10;
        private ResourceFlag11 _Flag11;
        private ResourceFlag12 _Flag12;
        private ResourceFlag13 _Flag13;
        private ResourceFlag14 _Flag14;
        private ResourceFlag15 _Flag15;
        private ResourceFlag16 _Flag16;
        private ResourceFlag17 _Flag17;
        private ResourceFlag18 _Flag18;
        private ResourceFlag19 _Flag19;
        private ResourceFlag2 _Flag2;
        private ResourceFlag20 _Flag20;
        private ResourceFlag3 _Flag3;
        private ResourceFlag4 _Flag4;
        private ResourceFlag5 _Flag5;
        private ResourceFlag6 _Flag6;
        private ResourceFlag7 _Flag7;
        private ResourceFlag8 _Flag8;
        private ResourceFlag9 _Flag9;
        private ResourceGUID _GUID;
        private ResourceGroup _Group;
        private ResourceHyperlinkAddress _HyperlinkAddress;
        private ResourceHyperlinkSubaddress _HyperlinkSubaddress;
        private ResourceID _ID;
        private ResourceInactive _Inactive;
        private ResourceInitials _Initials;
        private ResourceIsBudget _IsBudget;
        private ResourceIsEnterprise _IsEnterprise;
        private ResourceIsGeneric _IsGeneric;
        private ResourceMaterialLabel _MaterialLabel;
        private ResourceMaxUnits _MaxUnits;
        private ResourceName _Name;
        private ResourceNotes _Notes;
        private ResourceNumber1 _Number1;
        private ResourceNumber10 _Number10;
        private ResourceNumber11 _Number11;
        private ResourceNumber12 _Number12;
        private ResourceNumber13 _Number13;
        private ResourceNumber14 _Number14;
        private ResourceNumber15 _Number15;
        private ResourceNumber16 _Number16;
        private ResourceNumber17 _Number17;
        private ResourceNumber18 _Number18;
        private ResourceNumber19 _Number19;
        private ResourceNumber2 _Number2;
        private ResourceNumber20 _Number20;
        private ResourceNumber3 _Number3;
        private ResourceNumber4 _Number4;
        private ResourceNumber5 _Number5;
        private ResourceNumber6 _Number6;
        private ResourceNumber7 _Number7;
        private ResourceNumber8 _Number8;
        private ResourceNumber9 _Number9;
        private ResourceOutlineCode1 _OutlineCode1;
        private ResourceOutlineCode10 _OutlineCode10;
        private ResourceOutlineCode2 _OutlineCode2;
        private ResourceOutlineCode3 _OutlineCode3;
        private ResourceOutlineCode4 _OutlineCode4;
        private ResourceOutlineCode5 _OutlineCode5;
        private ResourceOutlineCode6 _OutlineCode6;
        private ResourceOutlineCode7 _OutlineCode7;
        private ResourceOutlineCode8 _OutlineCode8;
        private ResourceOutlineCode9 _OutlineCode9;
        private ResourceOverallocated _Overallocated;
        private ResourceOvertimeCost _OvertimeCost;
        private ResourceOvertimeRate _OvertimeRate;
        private ResourceOvertimeWork _OvertimeWork;
        private ResourcePeak _Peak;
        private ResourcePercentWorkComplete _PercentWorkComplete;
        private ResourceProject _Project;
        private ResourceRegularWork _RegularWork;
        private ResourceRemainingCost _RemainingCost;
        private ResourceRemainingOvertimeCost _RemainingOvertimeCost;
        private ResourceRemainingOvertimeWork _RemainingOvertimeWork;
        private ResourceRemainingWork _RemainingWork;
        private ResourceSV _SV;
        private ResourceStandardRate _StandardRate;
        private ResourceStartDate _StartDate;
        private ResourceStartDate1 _StartDate1;
        private ResourceStartDate10 _StartDate10;
        private ResourceStartDate2 _StartDate2;
        private ResourceStartDate3 _StartDate3;
        private ResourceStartDate4 _StartDate4;
        private ResourceStartDate5 _StartDate5;
        private ResourceStartDate6 _StartDate6;
        private ResourceStartDate7 _StartDate7;
        private ResourceStartDate8 _StartDate8;
        private ResourceStartDate9 _StartDate9;
        private ResourceText1 _Text1;
        private ResourceText10 _Text10;
        private ResourceText11 _Text11;
        private ResourceText12 _Text12;
        private ResourceText13 _Text13;
        private ResourceText14 _Text14;
        private ResourceText15 _Text15;
        private ResourceText16 _Text16;
        private ResourceText17 _Text17;
        private ResourceText18 _Text18;
        private ResourceText19 _Text19;
        private ResourceText2 _Text2;
        private ResourceText20 _Text20;
        private ResourceText21 _Text21;
        private ResourceText22 _Text22;
        private ResourceText23 _Text23;
        private ResourceText24 _Text24;
        private ResourceText25 _Text25;
        private ResourceText26 _Text26;
        private ResourceText27 _Text27;
        private ResourceText28 _Text28;
        private ResourceText29 _Text29;
        private ResourceText3 _Text3;
        private ResourceText30 _Text30;
        private ResourceText4 _Text4;
        private ResourceText5 _Text5;
        private ResourceText6 _Text6;
        private ResourceText7 _Text7;
        private ResourceText8 _Text8;
        private ResourceText9 _Text9;
        private ResourceType _Type;
        private ResourceUniqueID _UniqueID;
        private ResourceWindowsUserAccount _WindowsUserAccount;
        private ResourceWork _Work;
        private ResourceWorkVariance _WorkVariance;

        public Resource()
        {
        }

        public ResourceACWP ACWP
        {
            get { return _ACWP; }
            set { _ACWP = value; }
        }

        public ResourceAccrueAt AccrueAt
        {
            get { return _AccrueAt; }
            set { _AccrueAt = value; }
        }

        public ResourceActualCost ActualCost
        {
            get { return _ActualCost; }
            set { _ActualCost = value; }
        }

        public ResourceActualOvertimeCost ActualOvertimeCost
        {
            get { return _ActualOvertimeCost; }
            set { _ActualOvertimeCost = value; }
        }

        public ResourceActualOvertimeWork ActualOvertimeWork
        {
            get { return _ActualOvertimeWork; }
            set { _ActualOvertimeWork = value; }
        }

        public ResourceActualWork ActualWork
        {
            get { return _ActualWork; }
            set { _ActualWork = value; }
        }

        public ResourceAvailableFromDate AvailableFromDate
        {
            get { return _AvailableFromDate; }
            set { _AvailableFromDate = value; }
        }

        public ResourceAvailableToDate AvailableToDate
        {
            get { return _AvailableToDate; }
            set { _AvailableToDate = value; }
        }

        public ResourceBCWP BCWP
        {
            get { return _BCWP; }
            set { _BCWP = value; }
        }

        public ResourceBCWS BCWS
        {
            get { return _BCWS; }
            set { _BCWS = value; }
        }

        public ResourceCalendar BaseCalendar
        {
            get { return _BaseCalendar; }
            set { _BaseCalendar = value; }
        }

        public ResourceBaseline10Cost Baseline10Cost
        {
            get { return _Baseline10Cost; }
            set { _Baseline10Cost = value; }
        }

        public ResourceBaseline10Work Baseline10Work
        {
            get { return _Baseline10Work; }
            set { _Baseline10Work = value; }
        }

        public ResourceBaseline1Cost Baseline1Cost
        {
            get { return _Baseline1Cost; }
            set { _Baseline1Cost = value; }
        }

        public ResourceBaseline1Work Baseline1Work
        {
            get { return _Baseline1Work; }
            set { _Baseline1Work = value; }
        }

        public ResourceBaseline2Cost Baseline2Cost
        {
            get { return _Baseline2Cost; }
            set { _Baseline2Cost = value; }
        }

        public ResourceBaseline2Work Baseline2Work
        {
            get { return _Baseline2Work; }
            set { _Baseline2Work = value; }
        }

        public ResourceBaseline3Cost Baseline3Cost
        {
            get { return _Baseline3Cost; }
            set { _Baseline3Cost = value; }
        }

        public ResourceBaseline3Work Baseline3Work
        {
            get { return _Baseline3Work; }
            set { _Baseline3Work = value; }
        }

        public ResourceBaseline4Cost Baseline4Cost
        {
            get { return _Baseline4Cost; }
            set { _Baseline4Cost = value; }
        }

        public ResourceBaseline4Work Baseline4Work
        {
            get { return _Baseline4Work; }
            set { _Baseline4Work = value; }
        }

        public ResourceBaseline5Cost Baseline5Cost
        {
            get { return _Baseline5Cost; }
            set { _Baseline5Cost = value; }
        }

        public ResourceBaseline5Work Baseline5Work
        {
            get { return _Baseline5Work; }
            set { _Baseline5Work = value; }
        }

        public ResourceBaseline6Cost Baseline6Cost
        {
            get { return _Baseline6Cost; }
            set { _Baseline6Cost = value; }
        }

        public ResourceBaseline6Work Baseline6Work
        {
            get { return _Baseline6Work; }
            set { _Baseline6Work = value; }
        }

        public ResourceBaseline7Cost Baseline7Cost
        {
            get { return _Baseline7Cost; }
            set { _Baseline7Cost = value; }
        }

        public ResourceBaseline7Work Baseline7Work
        {
            get { return _Baseline7Work; }
            set { _Baseline7Work = value; }
        }

        public ResourceBaseline8Cost Baseline8Cost
        {
            get { return _Baseline8Cost; }
            set { _Baseline8Cost = value; }
        }

        public ResourceBaseline8Work Baseline8Work
        {
            get { return _Baseline8Work; }
            set { _Baseline8Work = value; }
        }

        public ResourceBaseline9Cost Baseline9Cost
        {
            get { return _Baseline9Cost; }
            set { _Baseline9Cost = value; }
        }

        public ResourceBaseline9Work Baseline9Work
        {
            get { return _Baseline9Work; }
            set { _Baseline9Work = value; }
        }

        public ResourceBaselineCost BaselineCost
        {
            get { return _BaselineCost; }
            set { _BaselineCost = value; }
        }

        public ResourceBaselineWork BaselineWork
        {
            get { return _BaselineWork; }
            set { _BaselineWork = value; }
        }

        public ResourceBookingType BookingType
        {
            get { return _BookingType; }
            set { _BookingType = value; }
        }

        public ResourceCV CV
        {
            get { return _CV; }
            set { _CV = value; }
        }

        public ResourceCanLevel CanLevel
        {
            get { return _CanLevel; }
            set { _CanLevel = value; }
        }

        public ResourceCode Code
        {
            get { return _Code; }
            set { _Code = value; }
        }

        public ResourceCost Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        public ResourceCost1 Cost1
        {
            get { return _Cost1; }
            set { _Cost1 = value; }
        }

        public ResourceCost10 Cost10
        {
            get { return _Cost10; }
            set { _Cost10 = value; }
        }

        public ResourceCost2 Cost2
        {
            get { return _Cost2; }
            set { _Cost2 = value; }
        }

        public ResourceCost3 Cost3
        {
            get { return _Cost3; }
            set { _Cost3 = value; }
        }

        public ResourceCost4 Cost4
        {
            get { return _Cost4; }
            set { _Cost4 = value; }
        }

        public ResourceCost5 Cost5
        {
            get { return _Cost5; }
            set { _Cost5 = value; }
        }

        public ResourceCost6 Cost6
        {
            get { return _Cost6; }
            set { _Cost6 = value; }
        }

        public ResourceCost7 Cost7
        {
            get { return _Cost7; }
            set { _Cost7 = value; }
        }

        public ResourceCost8 Cost8
        {
            get { return _Cost8; }
            set { _Cost8 = value; }
        }

        public ResourceCost9 Cost9
        {
            get { return _Cost9; }
            set { _Cost9 = value; }
        }

        public ResourceCostPerUse CostPerUse
        {
            get { return _CostPerUse; }
            set { _CostPerUse = value; }
        }

        public Set<CostRateTable> CostRateTables
        {
            get { return _CostRateTables; }
            set { _CostRateTables = value; }
        }

        public ResourceCostVariance CostVariance
        {
            get { return _CostVariance; }
            set { _CostVariance = value; }
        }

        public ResourceCreatedDate CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }

        public ResourceDate1 Date1
        {
            get { return _Date1; }
            set { _Date1 = value; }
        }

        public ResourceDate10 Date10
        {
            get { return _Date10; }
            set { _Date10 = value; }
        }

        public ResourceDate2 Date2
        {
            get { return _Date2; }
            set { _Date2 = value; }
        }

        public ResourceDate3 Date3
        {
            get { return _Date3; }
            set { _Date3 = value; }
        }

        public ResourceDate4 Date4
        {
            get { return _Date4; }
            set { _Date4 = value; }
        }

        public ResourceDate5 Date5
        {
            get { return _Date5; }
            set { _Date5 = value; }
        }

        public ResourceDate6 Date6
        {
            get { return _Date6; }
            set { _Date6 = value; }
        }

        public ResourceDate7 Date7
        {
            get { return _Date7; }
            set { _Date7 = value; }
        }

        public ResourceDate8 Date8
        {
            get { return _Date8; }
            set { _Date8 = value; }
        }

        public ResourceDate9 Date9
        {
            get { return _Date9; }
            set { _Date9 = value; }
        }

        public ResourceDuration1 Duration1
        {
            get { return _Duration1; }
            set { _Duration1 = value; }
        }

        public ResourceDuration10 Duration10
        {
            get { return _Duration10; }
            set { _Duration10 = value; }
        }

        public ResourceDuration2 Duration2
        {
            get { return _Duration2; }
            set { _Duration2 = value; }
        }

        public ResourceDuration3 Duration3
        {
            get { return _Duration3; }
            set { _Duration3 = value; }
        }

        public ResourceDuration4 Duration4
        {
            get { return _Duration4; }
            set { _Duration4 = value; }
        }

        public ResourceDuration5 Duration5
        {
            get { return _Duration5; }
            set { _Duration5 = value; }
        }

        public ResourceDuration6 Duration6
        {
            get { return _Duration6; }
            set { _Duration6 = value; }
        }

        public ResourceDuration7 Duration7
        {
            get { return _Duration7; }
            set { _Duration7 = value; }
        }

        public ResourceDuration8 Duration8
        {
            get { return _Duration8; }
            set { _Duration8 = value; }
        }

        public ResourceDuration9 Duration9
        {
            get { return _Duration9; }
            set { _Duration9 = value; }
        }

        public ResourceEMailAddress EMailAddress
        {
            get { return _EMailAddress; }
            set { _EMailAddress = value; }
        }

        public ResourceFinishDate FinishDate
        {
            get { return _FinishDate; }
            set { _FinishDate = value; }
        }

        public ResourceFinishDate1 FinishDate1
        {
            get { return _FinishDate1; }
            set { _FinishDate1 = value; }
        }

        public ResourceFinishDate10 FinishDate10
        {
            get { return _FinishDate10; }
            set { _FinishDate10 = value; }
        }

        public ResourceFinishDate2 FinishDate2
        {
            get { return _FinishDate2; }
            set { _FinishDate2 = value; }
        }

        public ResourceFinishDate3 FinishDate3
        {
            get { return _FinishDate3; }
            set { _FinishDate3 = value; }
        }

        public ResourceFinishDate4 FinishDate4
        {
            get { return _FinishDate4; }
            set { _FinishDate4 = value; }
        }

        public ResourceFinishDate5 FinishDate5
        {
            get { return _FinishDate5; }
            set { _FinishDate5 = value; }
        }

        public ResourceFinishDate6 FinishDate6
        {
            get { return _FinishDate6; }
            set { _FinishDate6 = value; }
        }

        public ResourceFinishDate7 FinishDate7
        {
            get { return _FinishDate7; }
            set { _FinishDate7 = value; }
        }

        public ResourceFinishDate8 FinishDate8
        {
            get { return _FinishDate8; }
            set { _FinishDate8 = value; }
        }

        public ResourceFinishDate9 FinishDate9
        {
            get { return _FinishDate9; }
            set { _FinishDate9 = value; }
        }

        public ResourceFlag1 Flag1
        {
            get { return _Flag1; }
            set { _Flag1 = value; }
        }

        public ResourceFlag10 Flag10
        {
            get { return _Flag10; }
            set { _Flag10 = value; }
        }

        public ResourceFlag11 Flag11
        {
            get { return _Flag11; }
            set { _Flag11 = value; }
        }

        public ResourceFlag12 Flag12
        {
            get { return _Flag12; }
            set { _Flag12 = value; }
        }

        public ResourceFlag13 Flag13
        {
            get { return _Flag13; }
            set { _Flag13 = value; }
        }

        public ResourceFlag14 Flag14
        {
            get { return _Flag14; }
            set { _Flag14 = value; }
        }

        public ResourceFlag15 Flag15
        {
            get { return _Flag15; }
            set { _Flag15 = value; }
        }

        public ResourceFlag16 Flag16
        {
            get { return _Flag16; }
            set { _Flag16 = value; }
        }

        public ResourceFlag17 Flag17
        {
            get { return _Flag17; }
            set { _Flag17 = value; }
        }

        public ResourceFlag18 Flag18
        {
            get { return _Flag18; }
            set { _Flag18 = value; }
        }

        public ResourceFlag19 Flag19
        {
            get { return _Flag19; }
            set { _Flag19 = value; }
        }

        public ResourceFlag2 Flag2
        {
            get { return _Flag2; }
            set { _Flag2 = value; }
        }

        public ResourceFlag20 Flag20
        {
            get { return _Flag20; }
            set { _Flag20 = value; }
        }

        public ResourceFlag3 Flag3
        {
            get { return _Flag3; }
            set { _Flag3 = value; }
        }

        public ResourceFlag4 Flag4
        {
            get { return _Flag4; }
            set { _Flag4 = value; }
        }

        public ResourceFlag5 Flag5
        {
            get { return _Flag5; }
            set { _Flag5 = value; }
        }

        public ResourceFlag6 Flag6
        {
            get { return _Flag6; }
            set { _Flag6 = value; }
        }

        public ResourceFlag7 Flag7
        {
            get { return _Flag7; }
            set { _Flag7 = value; }
        }

        public ResourceFlag8 Flag8
        {
            get { return _Flag8; }
            set { _Flag8 = value; }
        }

        public ResourceFlag9 Flag9
        {
            get { return _Flag9; }
            set { _Flag9 = value; }
        }

        public ResourceGUID GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public ResourceGroup Group
        {
            get { return _Group; }
            set { _Group = value; }
        }

        public ResourceHyperlinkAddress HyperlinkAddress
        {
            get { return _HyperlinkAddress; }
            set { _HyperlinkAddress = value; }
        }

        public ResourceHyperlinkSubaddress HyperlinkSubaddress
        {
            get { return _HyperlinkSubaddress; }
            set { _HyperlinkSubaddress = value; }
        }

        public ResourceID ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public ResourceInactive Inactive
        {
            get { return _Inactive; }
            set { _Inactive = value; }
        }

        public ResourceInitials Initials
        {
            get { return _Initials; }
            set { _Initials = value; }
        }

        public ResourceIsBudget IsBudget
        {
            get { return _IsBudget; }
            set { _IsBudget = value; }
        }

        public ResourceIsEnterprise IsEnterprise
        {
            get { return _IsEnterprise; }
            set { _IsEnterprise = value; }
        }

        public ResourceIsGeneric IsGeneric
        {
            get { return _IsGeneric; }
            set { _IsGeneric = value; }
        }

        public ResourceMaterialLabel MaterialLabel
        {
            get { return _MaterialLabel; }
            set { _MaterialLabel = value; }
        }

        public ResourceMaxUnits MaxUnits
        {
            get { return _MaxUnits; }
            set { _MaxUnits = value; }
        }

        public ResourceName Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public ResourceNotes Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public ResourceNumber1 Number1
        {
            get { return _Number1; }
            set { _Number1 = value; }
        }

        public ResourceNumber10 Number10
        {
            get { return _Number10; }
            set { _Number10 = value; }
        }

        public ResourceNumber11 Number11
        {
            get { return _Number11; }
            set { _Number11 = value; }
        }

        public ResourceNumber12 Number12
        {
            get { return _Number12; }
            set { _Number12 = value; }
        }

        public ResourceNumber13 Number13
        {
            get { return _Number13; }
            set { _Number13 = value; }
        }

        public ResourceNumber14 Number14
        {
            get { return _Number14; }
            set { _Number14 = value; }
        }

        public ResourceNumber15 Number15
        {
            get { return _Number15; }
            set { _Number15 = value; }
        }

        public ResourceNumber16 Number16
        {
            get { return _Number16; }
            set { _Number16 = value; }
        }

        public ResourceNumber17 Number17
        {
            get { return _Number17; }
            set { _Number17 = value; }
        }

        public ResourceNumber18 Number18
        {
            get { return _Number18; }
            set { _Number18 = value; }
        }

        public ResourceNumber19 Number19
        {
            get { return _Number19; }
            set { _Number19 = value; }
        }

        public ResourceNumber2 Number2
        {
            get { return _Number2; }
            set { _Number2 = value; }
        }

        public ResourceNumber20 Number20
        {
            get { return _Number20; }
            set { _Number20 = value; }
        }

        public ResourceNumber3 Number3
        {
            get { return _Number3; }
            set { _Number3 = value; }
        }

        public ResourceNumber4 Number4
        {
            get { return _Number4; }
            set { _Number4 = value; }
        }

        public ResourceNumber5 Number5
        {
            get { return _Number5; }
            set { _Number5 = value; }
        }

        public ResourceNumber6 Number6
        {
            get { return _Number6; }
            set { _Number6 = value; }
        }

        public ResourceNumber7 Number7
        {
            get { return _Number7; }
            set { _Number7 = value; }
        }

        public ResourceNumber8 Number8
        {
            get { return _Number8; }
            set { _Number8 = value; }
        }

        public ResourceNumber9 Number9
        {
            get { return _Number9; }
            set { _Number9 = value; }
        }

        public ResourceOutlineCode1 OutlineCode1
        {
            get { return _OutlineCode1; }
            set { _OutlineCode1 = value; }
        }

        public ResourceOutlineCode10 OutlineCode10
        {
            get { return _OutlineCode10; }
            set { _OutlineCode10 = value; }
        }

        public ResourceOutlineCode2 OutlineCode2
        {
            get { return _OutlineCode2; }
            set { _OutlineCode2 = value; }
        }

        public ResourceOutlineCode3 OutlineCode3
        {
            get { return _OutlineCode3; }
            set { _OutlineCode3 = value; }
        }

        public ResourceOutlineCode4 OutlineCode4
        {
            get { return _OutlineCode4; }
            set { _OutlineCode4 = value; }
        }

        public ResourceOutlineCode5 OutlineCode5
        {
            get { return _OutlineCode5; }
            set { _OutlineCode5 = value; }
        }

        public ResourceOutlineCode6 OutlineCode6
        {
            get { return _OutlineCode6; }
            set { _OutlineCode6 = value; }
        }

        public ResourceOutlineCode7 OutlineCode7
        {
            get { return _OutlineCode7; }
            set { _OutlineCode7 = value; }
        }

        public ResourceOutlineCode8 OutlineCode8
        {
            get { return _OutlineCode8; }
            set { _OutlineCode8 = value; }
        }

        public ResourceOutlineCode9 OutlineCode9
        {
            get { return _OutlineCode9; }
            set { _OutlineCode9 = value; }
        }

        public ResourceOverallocated Overallocated
        {
            get { return _Overallocated; }
            set { _Overallocated = value; }
        }

        public ResourceOvertimeCost OvertimeCost
        {
            get { return _OvertimeCost; }
            set { _OvertimeCost = value; }
        }

        public ResourceOvertimeRate OvertimeRate
        {
            get { return _OvertimeRate; }
            set { _OvertimeRate = value; }
        }

        public ResourceOvertimeWork OvertimeWork
        {
            get { return _OvertimeWork; }
            set { _OvertimeWork = value; }
        }

        public ResourcePeak Peak
        {
            get { return _Peak; }
            set { _Peak = value; }
        }

        public ResourcePercentWorkComplete PercentWorkComplete
        {
            get { return _PercentWorkComplete; }
            set { _PercentWorkComplete = value; }
        }

        public ResourceProject Project
        {
            get { return _Project; }
            set { _Project = value; }
        }

        public ResourceRegularWork RegularWork
        {
            get { return _RegularWork; }
            set { _RegularWork = value; }
        }

        public ResourceRemainingCost RemainingCost
        {
            get { return _RemainingCost; }
            set { _RemainingCost = value; }
        }

        public ResourceRemainingOvertimeCost RemainingOvertimeCost
        {
            get { return _RemainingOvertimeCost; }
            set { _RemainingOvertimeCost = value; }
        }

        public ResourceRemainingOvertimeWork RemainingOvertimeWork
        {
            get { return _RemainingOvertimeWork; }
            set { _RemainingOvertimeWork = value; }
        }

        public ResourceRemainingWork RemainingWork
        {
            get { return _RemainingWork; }
            set { _RemainingWork = value; }
        }

        public ResourceSV SV
        {
            get { return _SV; }
            set { _SV = value; }
        }

        public ResourceStandardRate StandardRate
        {
            get { return _StandardRate; }
            set { _StandardRate = value; }
        }

        public ResourceStartDate StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public ResourceStartDate1 StartDate1
        {
            get { return _StartDate1; }
            set { _StartDate1 = value; }
        }

        public ResourceStartDate10 StartDate10
        {
            get { return _StartDate10; }
            set { _StartDate10 = value; }
        }

        public ResourceStartDate2 StartDate2
        {
            get { return _StartDate2; }
            set { _StartDate2 = value; }
        }

        public ResourceStartDate3 StartDate3
        {
            get { return _StartDate3; }
            set { _StartDate3 = value; }
        }

        public ResourceStartDate4 StartDate4
        {
            get { return _StartDate4; }
            set { _StartDate4 = value; }
        }

        public ResourceStartDate5 StartDate5
        {
            get { return _StartDate5; }
            set { _StartDate5 = value; }
        }

        public ResourceStartDate6 StartDate6
        {
            get { return _StartDate6; }
            set { _StartDate6 = value; }
        }

        public ResourceStartDate7 StartDate7
        {
            get { return _StartDate7; }
            set { _StartDate7 = value; }
        }

        public ResourceStartDate8 StartDate8
        {
            get { return _StartDate8; }
            set { _StartDate8 = value; }
        }

        public ResourceStartDate9 StartDate9
        {
            get { return _StartDate9; }
            set { _StartDate9 = value; }
        }

        public ResourceText1 Text1
        {
            get { return _Text1; }
            set { _Text1 = value; }
        }

        public ResourceText10 Text10
        {
            get { return _Text10; }
            set { _Text10 = value; }
        }

        public ResourceText11 Text11
        {
            get { return _Text11; }
            set { _Text11 = value; }
        }

        public ResourceText12 Text12
        {
            get { return _Text12; }
            set { _Text12 = value; }
        }

        public ResourceText13 Text13
        {
            get { return _Text13; }
            set { _Text13 = value; }
        }

        public ResourceText14 Text14
        {
            get { return _Text14; }
            set { _Text14 = value; }
        }

        public ResourceText15 Text15
        {
            get { return _Text15; }
            set { _Text15 = value; }
        }

        public ResourceText16 Text16
        {
            get { return _Text16; }
            set { _Text16 = value; }
        }

        public ResourceText17 Text17
        {
            get { return _Text17; }
            set { _Text17 = value; }
        }

        public ResourceText18 Text18
        {
            get { return _Text18; }
            set { _Text18 = value; }
        }

        public ResourceText19 Text19
        {
            get { return _Text19; }
            set { _Text19 = value; }
        }

        public ResourceText2 Text2
        {
            get { return _Text2; }
            set { _Text2 = value; }
        }

        public ResourceText20 Text20
        {
            get { return _Text20; }
            set { _Text20 = value; }
        }

        public ResourceText21 Text21
        {
            get { return _Text21; }
            set { _Text21 = value; }
        }

        public ResourceText22 Text22
        {
            get { return _Text22; }
            set { _Text22 = value; }
        }

        public ResourceText23 Text23
        {
            get { return _Text23; }
            set { _Text23 = value; }
        }

        public ResourceText24 Text24
        {
            get { return _Text24; }
            set { _Text24 = value; }
        }

        public ResourceText25 Text25
        {
            get { return _Text25; }
            set { _Text25 = value; }
        }

        public ResourceText26 Text26
        {
            get { return _Text26; }
            set { _Text26 = value; }
        }

        public ResourceText27 Text27
        {
            get { return _Text27; }
            set { _Text27 = value; }
        }

        public ResourceText28 Text28
        {
            get { return _Text28; }
            set { _Text28 = value; }
        }

        public ResourceText29 Text29
        {
            get { return _Text29; }
            set { _Text29 = value; }
        }

        public ResourceText3 Text3
        {
            get { return _Text3; }
            set { _Text3 = value; }
        }

        public ResourceText30 Text30
        {
            get { return _Text30; }
            set { _Text30 = value; }
        }

        public ResourceText4 Text4
        {
            get { return _Text4; }
            set { _Text4 = value; }
        }

        public ResourceText5 Text5
        {
            get { return _Text5; }
            set { _Text5 = value; }
        }

        public ResourceText6 Text6
        {
            get { return _Text6; }
            set { _Text6 = value; }
        }

        public ResourceText7 Text7
        {
            get { return _Text7; }
            set { _Text7 = value; }
        }

        public ResourceText8 Text8
        {
            get { return _Text8; }
            set { _Text8 = value; }
        }

        public ResourceText9 Text9
        {
            get { return _Text9; }
            set { _Text9 = value; }
        }

        public ResourceType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public ResourceUniqueID UniqueID
        {
            get { return _UniqueID; }
            set { _UniqueID = value; }
        }

        public ResourceWindowsUserAccount WindowsUserAccount
        {
            get { return _WindowsUserAccount; }
            set { _WindowsUserAccount = value; }
        }

        public ResourceWork Work
        {
            get { return _Work; }
            set { _Work = value; }
        }

        public ResourceWorkVariance WorkVariance
        {
            get { return _WorkVariance; }
            set { _WorkVariance = value; }
        }
    }
}
