using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ObdeVik
{
    /// <summary>
    /// 
    /// Definition of a season profile
    /// each profile has the follwing members:
    /// Season name:    identifier for the season
    /// Start time:     DateTime, pointing to the first day of a season
    /// Week name:      identifier of a week profile, which is assigned to the season.
    ///  
    /// </summary>
    public class cSeason
    {
        public string Hex_Sequence { get; set; }

        public string HexSeasonName { get; set; }
        public string HexDatetimeStart { get; set; }
        public string HexWeekName { get; set; }
        public string SeasonName { get; set; }
        public string DatetimeStart { get; set; }
        public string WeekName { get; set; }
        public bool isValid { get; set; }

        public cSeason()
        {
            Hex_Sequence = "";
            HexSeasonName = "";
            HexDatetimeStart = "";
            HexWeekName = "";
            SeasonName = "";
            DatetimeStart = "";
            WeekName = "";
            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a season profile</param>
        /// 
        public cSeason(string input)
        {
            this.Hex_Sequence   = input;
            isValid             = false;

            Dictionary<int, string> seasonParts = ASN1.GetHEXSimple(input);
            // Fewer than three parts leaves isValid false and the decoded fields at null, as this
            // constructor does not initialise them.
            if (seasonParts.Count < 3) return;

            this.HexSeasonName      = seasonParts[0];
            this.HexDatetimeStart   = seasonParts[1];
            this.HexWeekName        = seasonParts[2];

            this.SeasonName         = ASN1.DecodeOctetString(this.HexSeasonName);
            this.DatetimeStart      = ASN1.DecodeDateTime(this.HexDatetimeStart);
            this.WeekName           = ASN1.DecodeOctetString(this.HexWeekName);
            this.isValid            = true;
        }

        /// <summary>
        /// A season is usable only if it names a week profile; the name and start time are not
        /// checked.
        /// </summary>
        public bool CheckValid()
        {
            return !String.IsNullOrEmpty(this.WeekName);
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            // Encode all numerical values which are needed for a Season profile
            this.Hex_Sequence  = ASN1.Encode(this.SeasonName, ASN1.Typ.octet);
            this.Hex_Sequence += ASN1.Encode(this.DatetimeStart, ASN1.Typ.datetime);
            this.Hex_Sequence += ASN1.Encode(this.WeekName, ASN1.Typ.octet);

            // Wrap encoded profile parameters into a sequence
            // The length is cast to a single byte, so this short-form header only holds for
            // content up to 127 bytes; 0x30 is the SEQUENCE tag. Example: three parts totalling 24
            // bytes (48 hex chars) give the header "3018".
            this.Hex_Sequence = "30" + ExtByte.AsHex2((byte)(this.Hex_Sequence.Length / 2)) + this.Hex_Sequence;

            return this.Hex_Sequence;
        }



    }

    /// <summary>
    /// 
    /// Definition of a week profile
    /// each profile has the following members:
    /// Week name:      identifier for the week example: 'winter'
    /// Monday to Sunday: a day, where a day is a represented by a Dayprofile id. These Dayprofile ids must exist in the
    /// and are defined in the dayprofiletable.
    /// 
    /// </summary>
    public class cWeekProfile
    {
        public string Hex_Sequence { get; set; }

        public string HexWeekProfileName { get; set; }
        public string HexMonday { get; set; }
        public string HexTuesday { get; set; }
        public string HexWednesday { get; set; }
        public string HexThursday { get; set; }
        public string HexFriday { get; set; }
        public string HexSaturday { get; set; }
        public string HexSunday { get; set; }
        public string WeekProfileName { get; set; }
        public long Monday { get; set; }
        public long Tuesday { get; set; }
        public long Wednesday { get; set; }
        public long Thursday { get; set; }
        public long Friday { get; set; }
        public long Saturday { get; set; }
        public long Sunday { get; set; }
        public bool isValid { get; set; }


        public cWeekProfile()
        {
            Hex_Sequence = "";
            HexWeekProfileName = "";
            HexMonday = "";
            HexTuesday = "";
            HexWednesday = "";
            HexThursday = "";
            HexFriday = "";
            HexSaturday = "";
            HexSunday = "";

            WeekProfileName = "";
            Monday = 0;
            Tuesday = 0;
            Wednesday = 0;
            Thursday = 0;
            Friday = 0;
            Saturday = 0;
            Sunday = 0;

            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a week profile</param>
        /// 
        public cWeekProfile(string input)
        {
            this.Hex_Sequence = input;
            this.isValid = false;

            Dictionary<int, string> weekParts = ASN1.GetHEXSimple(input);
            // With fewer parts isValid stays false, and the caller then drops the profile.
            if (weekParts.Count < 8) return; // A week profile must have minimum 8 items

            this.HexWeekProfileName     = weekParts[0];
            this.HexMonday              = weekParts[1];
            this.HexTuesday             = weekParts[2];
            this.HexWednesday           = weekParts[3];
            this.HexThursday            = weekParts[4];
            this.HexFriday              = weekParts[5];
            this.HexSaturday            = weekParts[6];
            this.HexSunday              = weekParts[7];

            this.WeekProfileName        = ASN1.DecodeOctetString(HexWeekProfileName);
            this.Monday                 = ASN1.DecodeNumber(HexMonday);
            this.Tuesday                = ASN1.DecodeNumber(HexTuesday);
            this.Wednesday              = ASN1.DecodeNumber(HexWednesday);
            this.Thursday               = ASN1.DecodeNumber(HexThursday);
            this.Friday                 = ASN1.DecodeNumber(HexFriday);
            this.Saturday               = ASN1.DecodeNumber(HexSaturday);
            this.Sunday                 = ASN1.DecodeNumber(HexSunday);
            this.isValid = true;
        }

        public bool CheckValid()
        {
            // Only negative day ids are rejected; whether the id exists in the day profile table
            // is not checked here.
            return (Monday >= 0 && Tuesday >= 0 && Wednesday >= 0 && Thursday >= 0 && Friday >= 0 && Saturday >= 0 && Sunday >= 0);
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            // Encode all parameters which are needed for a Week profile
            this.Hex_Sequence = ASN1.Encode(this.WeekProfileName, ASN1.Typ.octet);
            
            // The weekdays represent DayProfile ids and must be encoded as INTEGER. The order is Monday - Sunday
            this.Hex_Sequence += ASN1.Encode(this.Monday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Tuesday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Wednesday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Thursday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Friday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Saturday.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.Sunday.ToString(), ASN1.Typ.integer);

            // Wrap encoded profile parameters into a sequence
            this.Hex_Sequence = "30" + ExtByte.AsHex2((byte)(this.Hex_Sequence.Length / 2)) + this.Hex_Sequence;

            return this.Hex_Sequence;
        }



    }

    /// <summary>
    /// 
    /// Definition of a DayProfile Action
    /// each profile has the following members:
    /// StartTime: Time at which the action has to take place
    /// LogicalName: The Script and execution parameters which have to be executed
    /// TariffSelection: tariff which has to get active (1 = t1, 2 = t2)
    /// 
    /// </summary>
    public class cDayProfileAction
    {
        public string Hex_Sequence { get; set; }

        public string HexStartTime { get; set; }
        public string HexLogicalName { get; set; }
        public string HexTarifNumber { get; set; }
        public string StartTime1107 { get; set; }
        public string LogicalName { get; set; }
        public long TarifSelection { get; set; }
        public bool isValid { get; set; }

        public cDayProfileAction()
        {
            Hex_Sequence = "";
            HexStartTime = "";
            HexLogicalName = "";
            HexTarifNumber = "";

            StartTime1107 = "";
            LogicalName = "";
            TarifSelection = 0;
            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a Dayprofile Action</param>
        /// 
        public cDayProfileAction(string input)
        {
            this.Hex_Sequence = input;
            this.isValid = false;

            Dictionary<int, string> actionParts = ASN1.GetHEXSimple(input);
            if (actionParts.Count < 3) return; // A day profile action must have minimum 3 items

            this.HexStartTime       = actionParts[0];
            this.HexLogicalName     = actionParts[1];
            this.HexTarifNumber     = actionParts[2];

            this.StartTime1107      = ASN1.DecodeTime(this.HexStartTime);
            this.LogicalName        = ASN1.DecodeOctetString(this.HexLogicalName);
            this.TarifSelection     = ASN1.DecodeNumber(this.HexTarifNumber);
            this.isValid = true;
        }


        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            // Encode all parameters which are needed for a Dayprofile Action
            this.Hex_Sequence = ASN1.Encode(this.StartTime1107, ASN1.Typ.time);
            this.Hex_Sequence += ASN1.Encode(this.LogicalName, ASN1.Typ.octet);
            // Encoded as INTEGER, with 1 standing for T1 and 2 for T2 as set from the controls.
            this.Hex_Sequence += ASN1.Encode(this.TarifSelection.ToString(), ASN1.Typ.integer);
            
            // Wrap encoded profile parameters into a sequence
            this.Hex_Sequence = "30" + ExtByte.AsHex2((byte)(this.Hex_Sequence.Length / 2)) + this.Hex_Sequence;


            return this.Hex_Sequence;
        }

    }

    /// <summary>
    /// 
    /// Definition of a day profile
    /// each profile has the following members:
    /// Day Id: day profile identifier 
    /// Day Schedule: list of day profile actions, which define start time, tariff selection
    /// and the script to control the changeover mechanism.
    /// 
    /// </summary>
    public class cDayProfile
    {
        public string Hex_Sequence { get; set; }

        public string HexDayID { get; set; }

        public long DayID { get; set; }
        public List<cDayProfileAction> DaySchedule;
        public bool isValid { get; set; }

        public cDayProfile()
        {
            Hex_Sequence = "";
            HexDayID = "";
            DayID = 0;
            DaySchedule = new List<cDayProfileAction>();

            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a day profile</param>
        /// 
        public cDayProfile(string input)
        {
            this.Hex_Sequence                   = input;
            this.isValid                        = false;

            Dictionary<int, string> dayparts    = ASN1.GetSets(input);
            string dayIdElement                 = (dayparts.Count > 0) ? (dayparts[0]) : "";
            string setOfActions                 = (dayparts.Count > 1) ? (dayparts[1]) : "";
            // With more than two parts, the action list came back split into pieces. The pieces
            // are joined again, and those starting with "00" (end-of-contents markers) are
            // dropped.
            if(dayparts.Count > 2)
            {
                setOfActions = "";
                for (int z = 1; z < dayparts.Count; z++)
                {
                    // Parts beginning with "00" are end-of-contents markers, not actions.
                    if(!dayparts[z].StartsWith("00"))
                    setOfActions += dayparts[z];
                }
            }

            Dictionary<int, string> dayIdParts  = ASN1.GetHEXSimple(dayIdElement);
            // Without a day id part, isValid stays false and DaySchedule stays null, because this
            // constructor never creates the list before this point.
            if (dayIdParts.Count == 0) return;

            this.HexDayID                       = dayIdParts[0];
            this.DayID                          = ASN1.DecodeNumber(this.HexDayID);

            Dictionary<int, string> daySchedules;

                // An input ending in "00000000" is the indefinite-length form written by Kodieren.
                // The end markers are appended again so GetListOfSequences sees a terminated list,
                // since they may have been cut away when the sets were split.
                if (input.EndsWith("00000000"))
                {
                    daySchedules = ASN1.GetListOfSequences(setOfActions + "00000000");
                }
                else
                {
                    daySchedules = ASN1.GetListOfSequences(setOfActions);
                }
            this.DaySchedule = new List<cDayProfileAction>();
            foreach (int key in daySchedules.Keys)
            {
                cDayProfileAction dpa = new cDayProfileAction(daySchedules[key]);
                // Actions that fail to decode are skipped silently, so the schedule may be shorter
                // than the input.
                if (dpa.isValid) DaySchedule.Add(dpa);
            }

            this.isValid = true;
        }

        /// <summary>
        /// Valid only when no two actions share the same start time string. Dictionary.Add throws
        /// on a duplicate key, and the catch turns that into false. An empty schedule is valid.
        /// </summary>
        public bool CheckValid()
        {
            bool isValid = true;
            var startTimes = new Dictionary<string, string>();
            foreach(cDayProfileAction dpa in DaySchedule)
            {
                try
                {
                    startTimes.Add(dpa.StartTime1107, "");
                }
                catch
                {
                    isValid = false;
                }
            }
            return (isValid);
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            // Encode all parameters which are needed for a Dayprofile 
            
            // HexdayID needed for day profiles
            this.Hex_Sequence = ASN1.Encode(this.DayID.ToString(), ASN1.Typ.integer);
            // Opens an indefinite-length SET ("3180") for the action list. It is closed by the
            // first of the two "0000" markers appended below.
            this.Hex_Sequence += "3180";

            // Encode dayprofile action list, needed for day profiles
            foreach (cDayProfileAction dpa in this.DaySchedule)
            {
                this.Hex_Sequence += dpa.Kodieren();
            }
            

            // Wrap encoded profile parameters into a sequence
            this.Hex_Sequence = "3080" + this.Hex_Sequence;
            
            // The first end-of-contents closes the action SET and the second closes the outer
            // "3080" SEQUENCE. Both are needed, and decoding relies on an input ending in
            // "00000000".
            this.Hex_Sequence += "0000";
            this.Hex_Sequence += "0000";

            return this.Hex_Sequence;
        }

    }

    /// <summary>
    /// 
    /// Definition of the activity calendar
    /// Specifies the contents for a seasonprofiletable, weekprofiletable and dayprofiletable in the Activity Calendar Definition
    /// 
    /// Call Kodieren() to retrieve hex string representation 
    /// 
    /// </summary>
    public class cActiviyCalendar
    {
        public string Hex_Sequence { get; set; }

        public string HexLogicalName { get; set; }
        public string HexCalendarNameActive { get; set; }
        public string HexCalendarNamePassive { get; set; }
        public string HexActivatePassiveCalenderTime { get; set; }
        public string LogicalName { get; set; }
        public string CalendarNameActive { get; set; }
        public List<cSeason> SeasonProfileActive { get; set; }
        public List<cWeekProfile> WeekProfileTableActive { get; set; }
        public List<cDayProfile> DayProfileTableActive { get; set; }
        public string CalendarNamePassive { get; set; }
        public List<cSeason> SeasonProfilePassive { get; set; }
        public List<cWeekProfile> WeekProfileTablePassive { get; set; }
        public List<cDayProfile> DayProfileTablePassive { get; set; }
        public string ActivatePassiveCalendarTime1107 { get; set; }
        public bool isValid { get; set; }


        public cActiviyCalendar()
        {
            Init();
        }

        private void Init()
        {
            Hex_Sequence = "";

            HexLogicalName = "";
            HexCalendarNameActive = "";
            HexCalendarNamePassive = "";
            HexActivatePassiveCalenderTime = "";

            LogicalName = "";
            CalendarNameActive = "";
            CalendarNamePassive = "";
            ActivatePassiveCalendarTime1107 = "";

            SeasonProfileActive = new List<cSeason>();
            SeasonProfilePassive = new List<cSeason>();

            WeekProfileTableActive = new List<cWeekProfile>();
            WeekProfileTablePassive = new List<cWeekProfile>();

            DayProfileTableActive = new List<cDayProfile>();
            DayProfileTablePassive = new List<cDayProfile>();

            isValid = false;
        }

        private void ExtractSeasons(bool passive, string setOfSeasons)
        {
            Dictionary<int, string> seasonProfiles;
            // A list starting with "3080" holds indefinite-length sequences and needs
            // class-sequence splitting. Otherwise the entries are definite-length sequences.
            if (setOfSeasons.StartsWith("3080"))
            {
                seasonProfiles = ASN1.GetClassSequences(setOfSeasons);
            }
            else
            {
                seasonProfiles = ASN1.GetListOfSequences(setOfSeasons);
            }

            foreach (int key in seasonProfiles.Keys)
            {
                cSeason season = new cSeason(seasonProfiles[key]);
                if (season.isValid)
                {
                    if (passive)
                    {
                        this.SeasonProfilePassive.Add(season);
                    }
                    else
                    {
                        this.SeasonProfileActive.Add(season);
                    }
                }
            }
        }

        private void ExtractWeeks(bool passive, string setOfWeeks)
        {
            Dictionary<int, string> weekProfiles;
            if (setOfWeeks.StartsWith("3080"))
            {
                weekProfiles = ASN1.GetClassSequences(setOfWeeks);
            }
            else
            {
                weekProfiles = ASN1.GetListOfSequences(setOfWeeks);
            }

            foreach (int key in weekProfiles.Keys)
            {
                cWeekProfile week = new cWeekProfile(weekProfiles[key]);
                if (week.isValid)
                {
                    if (passive)
                    {
                        this.WeekProfileTablePassive.Add(week);
                    }
                    else
                    {
                        this.WeekProfileTableActive.Add(week);
                    }
                }
            }
        }

        private void ExtractDays(bool passive, string setOfDays)
        {
            // Day profiles are always written with the indefinite-length form (see
            // cDayProfile.Kodieren), so no other splitting is tried here.
            Dictionary<int, string>  dayProfiles  = ASN1.GetClassSequences(setOfDays);
            foreach (int key in dayProfiles.Keys)
            {
                cDayProfile day = new cDayProfile(dayProfiles[key]);
                if (day.isValid)
                {
                    if (passive)
                    {
                        this.DayProfileTablePassive.Add(day);
                    }
                    else
                    {
                        this.DayProfileTableActive.Add(day);
                    }
                }
            }        
        }

        public cActiviyCalendar(string input)
        {
            Init();

            Hex_Sequence                    = input;

            Dictionary<int, string> AC_SET  = ASN1.GetSets(input);
            
            // Substring(2) drops the first two hex characters (one byte) of the set. The remainder
            // is then decoded as an octet string; an empty set count leaves the value empty.
            this.HexLogicalName             = (AC_SET.Count > 0) ? (AC_SET[0].Substring(2)) : ("");
            this.HexCalendarNameActive      = (AC_SET.Count > 1) ? (AC_SET[1].Substring(2)) : ("");

            this.LogicalName                = ASN1.DecodeOctetString(HexLogicalName);
            this.CalendarNameActive         = ASN1.DecodeOctetString(HexCalendarNameActive);

            this.ExtractSeasons(false, (AC_SET.Count > 2) ? (AC_SET[2]) : (""));
            this.ExtractWeeks(false, (AC_SET.Count > 3) ? (AC_SET[3]) : (""));
            this.ExtractDays(false, (AC_SET.Count > 4) ? (AC_SET[4]) : (""));
            
            //Retrieve passive calendar
            this.HexCalendarNamePassive             = (AC_SET.Count > 5) ? (AC_SET[5].Substring(2)) : ("");
            this.CalendarNamePassive                = ASN1.DecodeOctetString(this.HexCalendarNamePassive);

            this.ExtractSeasons(true, (AC_SET.Count > 6) ? (AC_SET[6]) : (""));
            this.ExtractWeeks(true, (AC_SET.Count > 7) ? (AC_SET[7]) : (""));
            this.ExtractDays(true, (AC_SET.Count > 8) ? (AC_SET[8]) : (""));            

            this.HexActivatePassiveCalenderTime     = (AC_SET.Count > 9) ? (AC_SET[9].Substring(2)) : ("");
            this.ActivatePassiveCalendarTime1107    = ASN1.DecodeDateTime(this.HexActivatePassiveCalenderTime);

            this.isValid = true;
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            // 1. Logical name        
            string LN = ASN1.Encode(this.LogicalName, ASN1.Typ.octet);
            string CNA = ASN1.Encode(this.CalendarNameActive, ASN1.Typ.octet);  // Active Calendar Name

            // 2. Active Seasonprofile
            string sa = "";
            foreach (cSeason season in this.SeasonProfileActive)
            {
                sa += season.Kodieren();
            }

            // 3. Active WeekProfile
            string wa = "";
            foreach (cWeekProfile week in this.WeekProfileTableActive)
            {
                wa += week.Kodieren();
            }

            // 4. Active Dayprofile
            string da = "";
            foreach (cDayProfile day in this.DayProfileTableActive)
            {
                da += day.Kodieren();
            }

            // 5. Passive Calendarname
            string CNP = ASN1.Encode(this.CalendarNamePassive, ASN1.Typ.octet);

            // 6. Passive Seasonprofile
            string sp = "";
            foreach (cSeason season in this.SeasonProfilePassive)
            {
                sp += season.Kodieren();
            }

            // 7. Passive WeekProfile
            string wp = "";
            foreach (cWeekProfile week in this.WeekProfileTablePassive)
            {
                wp += week.Kodieren();
            }

            // 8. Passive Dayprofile
            string dp = "";
            foreach (cDayProfile day in this.DayProfileTablePassive)
            {
                dp += day.Kodieren();
            }

            string ACT = ASN1.Encode(this.ActivatePassiveCalendarTime1107, ASN1.Typ.datetime);

            // The order of the steps below must match the indexes read by the decoding
            // constructor: 0 logical name, 1 active name, 2-4 active season/week/day, 5 passive
            // name, 6-8 passive season/week/day, 9 activation time. Each "3180" SET needs its own
            // "0000" terminator.
            this.Hex_Sequence = "3080" + LN + CNA;      // A) Add logicalname and calendarname
            this.Hex_Sequence += "3180" + sa;           // B) Add Seasonprofile
            this.Hex_Sequence += "0000";                // C) Close Seasonprofile with NIL
            this.Hex_Sequence += "3180" + wa;           // D) Add Weekprofile
            this.Hex_Sequence += "0000";                // E) Close Weekprofile with NIL
            this.Hex_Sequence += "3180" + da;           // F) Add Dayprofile
            this.Hex_Sequence += "0000";                // G) Close Dayprofile with NIL

            this.Hex_Sequence += CNP;                   // H) Add Passive Calendarname
            this.Hex_Sequence += "3180" + sp;           // I) Add Seasonprofile passive
            this.Hex_Sequence += "0000";                // J) Close Seasonprofile with NIL
            this.Hex_Sequence += "3180" + wp;           // K) Add Weekprofile passive
            this.Hex_Sequence += "0000";                // L) Close Weekprofile with NIL
            this.Hex_Sequence += "3180" + dp;           // M) Add Dayprofile passive
            this.Hex_Sequence += "0000";                // N) Close Dayprofile with NIL
            this.Hex_Sequence += ACT;                   // O) Add time to active calendar
            
            // Closes the outer indefinite-length "3080" SEQUENCE opened in step A.
            this.Hex_Sequence += "0000";                // P) close the sequence!

            return this.Hex_Sequence;
        }

        /// <summary>
        /// 
        /// Extract the day profiles specified in a list of Day profile eduction controls.
        /// The tarif change script is extracted fom a list of controls.
        /// 
        /// </summary>
        /// <param name="l">List of Day profile education controls containing change over times and scripts and 
        /// the dayprofile id for a day profile</param>
        /// <returns></returns>
        /// 
        public bool AddDayprofiles(List<UserControl> l, bool isPassive)
        {
            bool bValid = true;
            foreach (UCTagesprofil l_Control in l)
            {
                cDayProfile dp = new cDayProfile();
                // DayID is the position in the target table before adding. Example: with two day
                // profiles already present, the next one gets ID 2. Week profiles refer to days by
                // this number, so the order of the controls matters.
                dp.DayID = (isPassive) ? (this.DayProfileTablePassive.Count) : (this.DayProfileTableActive.Count);

                // Fetch the day profile schedule
                foreach (UCUmschaltpunkt um in l_Control.lUmschalt)
                {
                    cDayProfileAction dp_action = new cDayProfileAction();
                    dp_action.LogicalName = l_Control.TB.Text;          // naming of the script
                    // Length 6 gives the switch time as "HHmmss"; the string is later encoded as
                    // ASN1.Typ.time.
                    dp_action.StartTime1107 = new Time1107(um.DTP.Value, 6, true).Value;
                    // Any selection other than "T1", including empty text, maps to tariff 2.
                    dp_action.TarifSelection = (um.CB.Text == "T1") ? 1 : 2;
                    dp.DaySchedule.Add(dp_action);
                }
                // An invalid profile is still added to the table; the caller only learns of it
                // through the returned false.
                dp.isValid = dp.CheckValid();
                if (isPassive)
                {
                    this.DayProfileTablePassive.Add(dp);
                }
                else
                {
                    this.DayProfileTableActive.Add(dp);
                }

                if (!dp.isValid)
                {
                    bValid = false;
                }
            }
            return (bValid);
        }

        /// <summary>
        /// 
        /// Extract the week profiles specified in a list of Week profile eduction controls.
        /// 
        /// </summary>
        /// <param name="l">List of Week profile education controls containig dayprofile id's for the 
        /// weekdays monday to sunday</param>
        /// <param name="isPassive">if true then Week profiles are added to the passive calendar else to the active calendar</param>
        /// <returns></returns>
        /// 
        public bool AddWeekprofiles(List<UserControl> l, bool isPassive)
        {
            bool bValid = true;
            foreach (UCWochenprofil l_Control in l)
            {
                cWeekProfile wp             = new cWeekProfile();
                wp.WeekProfileName          = l_Control.TB_WeekName.Text;
                wp.Monday                   = l_Control.GetModayDayId();
                wp.Tuesday                  = l_Control.GetTuesdayDayId();
                wp.Wednesday                = l_Control.GetWednesdayDayId();
                wp.Thursday                 = l_Control.GetThursdayDayId();
                wp.Friday                   = l_Control.GetFridayDayId();
                wp.Saturday                 = l_Control.GetSaturdayDayId();
                wp.Sunday                   = l_Control.GetSundayDayId();
                wp.isValid                  = wp.CheckValid();
                
                if (isPassive)
                {
                    this.WeekProfileTablePassive.Add(wp);
                }
                else
                {
                    this.WeekProfileTableActive.Add(wp);
                }
                if (!wp.isValid)
                {
                    bValid = false;
                }
            }
            return (bValid);
        }

        /// <summary>
        /// 
        /// Extract the season profiles specified in a list of Season profile eduction controls
        /// 
        /// </summary>
        /// <param name="l">list of season profile eduction controls containing the season names, season start times and
        /// selected week profile (by name)</param>
        /// <param name="isPassive">if true then season profiles are added to the passive calendar else to the active calendar</param>
        /// <returns></returns>
        /// 
        public bool AddSeasonprofiles(List<UserControl> l, bool isPassive)
        {
            bool bValid = true;
            foreach (UCSeasonprofile l_Control in l)
            {
                cSeason s   = new cSeason();
                s.SeasonName = l_Control.TB.Text;
                s.DatetimeStart = new Time1107(l_Control.DTP.Value, 13, false).Value;
                s.WeekName = l_Control.CB.Text;
                s.isValid = s.CheckValid();
                if (isPassive)
                {
                    this.SeasonProfilePassive.Add(s);
                }
                else
                {
                    this.SeasonProfileActive.Add(s);
                }
                if (!s.isValid)
                {
                    bValid = false;
                }
            }
            return (bValid);
        }

    }

    /*
 * SPECIAL DAY CALENDAR
 */

    /// <summary>
    /// 
    /// Definition of a specialday calendar entry
    /// 
    /// Each specialday calendar entry has the follwing members:
    /// Index (HexIndex): a number that uniquely identifies a specialday entry.
    /// Special day date (HexSpecialDayDate): a date to which special rules apply
    /// DayId (HexDayId): identifier of a day profile, as definied in activity calendar class cActivityCalendar
    /// 
    /// </summary>
    public class cSpecialDayEntry
    {
        public string Hex_Sequence { get; set; }

        public string HexIndex { get; set; }
        public string HexSpecialDayDate { get; set; }
        public string HexDayID { get; set; }
        public long Index { get; set; }
        public string SpecialDayDate { get; set; }
        public long DayID { get; set; }
        public bool isValid { get; set; }

        public cSpecialDayEntry()
        {
            Hex_Sequence = "";
            HexIndex = "";
            HexSpecialDayDate = "";
            HexDayID = "";
            Index = 0;
            SpecialDayDate = "";
            DayID = 0;

            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a special day entry</param>
        /// 
        public cSpecialDayEntry(string input)
        {
            this.Hex_Sequence = input;
            this.isValid = false;

            Dictionary<int, string> entryParts = ASN1.GetHEXSimple(input);
            if (entryParts.Count < 3) return;

            this.HexIndex               = entryParts[0];
            this.HexSpecialDayDate      = entryParts[1];
            this.HexDayID               = entryParts[2];

            this.Index                  = ASN1.DecodeNumber(HexIndex);
            this.SpecialDayDate         = ASN1.DecodeDate(this.HexSpecialDayDate);
            this.DayID                  = ASN1.DecodeNumber(this.HexDayID);
            this.isValid = true;
        }

        public bool CheckValid()
        {
            return (DayID >= 0);
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            this.Hex_Sequence = ASN1.Encode(this.Index.ToString(), ASN1.Typ.integer);
            this.Hex_Sequence += ASN1.Encode(this.SpecialDayDate, ASN1.Typ.date);
            this.Hex_Sequence += ASN1.Encode(this.DayID.ToString(), ASN1.Typ.integer);

            // Wrap encoded profile parameters into a sequence
            // This has the same one-byte length limit as the other short-form sequences: at most
            // 127 bytes of content.
            this.Hex_Sequence = "30" + ExtByte.AsHex2((byte)(this.Hex_Sequence.Length / 2)) + this.Hex_Sequence;
            return this.Hex_Sequence;
        }

    }

    /// <summary>
    /// 
    /// Definition of a special days calendar.
    /// 
    /// It contains the following members
    ///  - Logical name: A calendar multiple special day calendars can be defined, this is the current name of the
    /// special day calendar.
    ///  - Entries: A list of (cSpecialDayEntry) entries represent the several Dates related to a specific activity
    /// calendar daytype.
    /// </summary>
    public class cSpecialDayCalendar
    {
        public string Hex_Sequence { get; set; }

        public string HexLogicalName { get; set; }
        public string LogicalName { get; set; }
        public List<cSpecialDayEntry> Entries { get; set; }
        public bool isValid { get; set; }


        public cSpecialDayCalendar()
        {
            Hex_Sequence = "";
            HexLogicalName = "";
            LogicalName = "";
            Entries = new List<cSpecialDayEntry>();

            isValid = false;
        }

        /// <summary>
        /// 
        /// When initializing a class with a sequence of hex input, this procedure extracts the class members from
        /// a given string.
        /// 
        /// </summary>
        /// <param name="input">String that represents class items for a special day calendar</param>
        /// 
        public cSpecialDayCalendar(string input)
        {
            this.Hex_Sequence = input;
            this.isValid = false;

            Dictionary<int, string> scalparts = ASN1.GetSets(input);
            // The first set holds the logical name and the second holds the entries; anything
            // shorter leaves the calendar invalid.
            if (scalparts.Count < 2) return;


            string setOfSpecialDays = scalparts[1];

            Dictionary<int, string> logicalNameParts = ASN1.GetHEXSimple(scalparts[0]);
            this.HexLogicalName         = (logicalNameParts.Count > 0) ? (logicalNameParts[0]) : ("");
            
            this.LogicalName            = ASN1.DecodeOctetString(this.HexLogicalName);
            

            Dictionary<int, string>     specialDays;

            // As in cDayProfile, more than two sets means the entry list was split. Each non-"00"
            // part is taken as one entry directly, without being parsed as a list.
            if (scalparts.Count > 2)
            {
                specialDays = new Dictionary<int, string>();
                for (int z = 1; z < scalparts.Count; z++)
                {
                    if (!scalparts[z].StartsWith("00"))
                    specialDays.Add(specialDays.Count, scalparts[z]);
                }
            }
            else
            {
                specialDays = ASN1.GetListOfSequences(setOfSpecialDays);
            }

            this.Entries                = new List<cSpecialDayEntry>();
            foreach (int key in specialDays.Keys)
            {
                cSpecialDayEntry entry = new cSpecialDayEntry(specialDays[key]);
                if (entry.isValid)
                {
                    this.Entries.Add(entry);
                }
            }

            this.isValid = true;
        }


        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            this.Hex_Sequence = ASN1.Encode(this.LogicalName, ASN1.Typ.octet);
            this.Hex_Sequence += "3180";
            // Entries is a settable property and could be set to null; an empty list still yields
            // an empty "3180…0000" SET.
            if (this.Entries != null)
            {
                foreach (cSpecialDayEntry entry in Entries)
                {
                    this.Hex_Sequence += entry.Kodieren();
                }
            }

            // As in cDayProfile, the first "0000" closes the entry SET and the second closes this
            // SEQUENCE.
            this.Hex_Sequence = "3080" + this.Hex_Sequence;
            this.Hex_Sequence += "0000";
            this.Hex_Sequence += "0000";

            return this.Hex_Sequence;
        }
    }

    /*
     * TARIFF PROGRAM; NEEDED FOR TARIFF SWITCHING OPERATIONS
     */

    /// <summary>
    /// 
    /// Definition of a tariff program
    /// 
    /// It contains the following members:
    ///  - SpecialDayCalendar: A special day calendar, which specifies days which are different from the basic activity
    /// calendar.
    ///  - ActivityCalendar: An activity calendar, which specifies how the tariffs are changed to each day of the
    /// calendar year.
    /// </summary>
    public class cTariffProgram
    {
        public string Hex_Sequence { get; set; }

        public cSpecialDayCalendar SpecialDayCalendar;
        public cActiviyCalendar ActivityCalendar;
        public bool isValid { get; set; }

        public cTariffProgram()
        {
            Hex_Sequence = "";
            SpecialDayCalendar = new cSpecialDayCalendar();
            ActivityCalendar = new cActiviyCalendar();

            isValid = false;
        }


        public cTariffProgram(string input)
        {
            SpecialDayCalendar = new cSpecialDayCalendar();
            ActivityCalendar = new cActiviyCalendar();

            this.Hex_Sequence = input;
            this.isValid = false;

            Dictionary<int, string> tarifparts = ASN1.GetTarifClasses(input);
            // Both calendars are required. Otherwise the empty ones made above remain, and isValid
            // stays false.
            if (tarifparts.Count < 2) return;
            
            this.SpecialDayCalendar         = new cSpecialDayCalendar(tarifparts[0]);
            this.ActivityCalendar           = new cActiviyCalendar(tarifparts[1]);
            // The program is valid only if both parts decoded.
            this.isValid = this.SpecialDayCalendar.isValid && this.ActivityCalendar.isValid;
        }

        /// <summary>
        /// 
        /// Start BER encoding for class members, which have to be stored on the meter
        /// 
        /// </summary>
        /// <returns>returns hex-string of class members in BER-format</returns>
        public string Kodieren()
        {
            Hex_Sequence = this.SpecialDayCalendar.Kodieren();
            Hex_Sequence += this.ActivityCalendar.Kodieren();

            // Wraps both calendars in one indefinite-length SEQUENCE ("3080"), closed by a single
            // end-of-contents "0000". The special day calendar must come first, because the
            // decoding constructor reads tarifparts[0] as the special day calendar and
            // tarifparts[1] as the activity calendar.
            this.Hex_Sequence = "3080" + Hex_Sequence + "0000";

            return this.Hex_Sequence;
        }

        /// <summary>
        /// 
        /// Extract the specia profiles and their settings and create a special day calendar containing
        /// the special entries.
        /// 
        /// </summary>
        /// <param name="l">List of special profiles, containing date and dayID</param>
        /// <returns>True if successfully parsed or False</returns>
        /// 
        public bool AddSpecialDayProfiles(List<UserControl> l)
        {
            bool bValid = true;

            foreach (UCSpecialprofil l_Control in l)
            {
                cSpecialDayEntry entry      = new cSpecialDayEntry();
                // The index is the current entry count, so indexes are 0, 1, 2… in control order,
                // and they only stay unique while entries are only appended.
                entry.Index                 = this.SpecialDayCalendar.Entries.Count;
                entry.DayID                 = l_Control.GetDayId();
                entry.SpecialDayDate        = new Time1107(l_Control.DTP.Value, 11, false).Value;
                // An invalid entry is still stored, and only the returned value reports it.
                entry.isValid               = entry.CheckValid();
                this.SpecialDayCalendar.Entries.Add(entry);
                if (!entry.isValid)
                {
                   bValid = false;
                } 
            }

            return (bValid);
        }

    }
}
