/*
 * Extension methods on criteria. One finds a criterion's help file by checking first under the
 * application's install folder and then under the user's roaming application data folder. Two
 * others read a Criteria's Grading, ScoreType and CountOnly settings to give its perfect score and
 * whether it can carry a weight. The methods share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.IO;
using SPACommon;
using System.Windows;
using SPACommon.Objects;
using CCAPI;

namespace SPAInternal
{
    public static class CriteriaExtensionMethods
    {
        public static string GetHelpFile(this ISPACriteria criteria)
        {            
            String roamingSpecialFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string roamingFolder = Path.Combine(roamingSpecialFolder + @"\Belrovel Software\Belrovel Project Analyzer\Help\", @"Education");
            string SPALocation = Win32Helper.GetSPALocation();
            string appFolder = Path.Combine(SPALocation, @"Help\Education");
            // The existence checks use the name after Scrub with '#' and then '?', but the
            // returned path joins the original HelpFile, so the returned string can differ from
            // the path that was checked.
            string fileName = criteria.HelpFile.Scrub('#').Scrub('?');
            var file = Path.Combine(appFolder, fileName);
            if (File.Exists(file))
            {
                return Path.Combine(appFolder, criteria.HelpFile);
            }
            else
            {
                file = Path.Combine(roamingFolder, fileName);
                if (File.Exists(file))
                {
                    return Path.Combine(roamingFolder, criteria.HelpFile);
                }
            }

            // When neither folder holds the file, callers get an empty string, not null.
            return "";
        }

        /// <summary>
        /// Maps grading type to the top score: NoGrade gives 0, Count and Boolean give 100, and
        /// Percentage gives LeftValue (LeftValue 80 returns 80). Any other grading, such as
        /// CalculatedDate, returns -1.
        /// </summary>
        public static double GetPerfectScore(this Criteria criteria)
        {
            if (criteria.Grading == GradingType.NoGrade)
            {
                return 0;
            }
            if (criteria.Grading == GradingType.Count)
            {
                return 100;
            }
            if (criteria.Grading == GradingType.Boolean)
            {
                return 100;
            }
            if (criteria.Grading == GradingType.Percentage)
            {
                return criteria.LeftValue;
            }
            return -1;
        }
        
        public static bool IsWeightableCriteria(this Criteria criteria)
        {
            // Starts true, and each check below can only clear it, so any one matching rule makes
            // the criterion unweightable. For example, a Boolean criterion with ExactMatch returns
            // false whatever CountOnly holds.
            bool result = true;
            if (criteria.Grading == GradingType.CalculatedDate)
            {
                result = false;

            }
            if (criteria.Grading == GradingType.Count || criteria.Grading == GradingType.Boolean)
            {
                if (criteria.ScoreType == ScoreType.AlwaysAGoodThing || criteria.ScoreType == ScoreType.ExactMatch)
                {
                    result = false;
                }
            }
            if (criteria.CountOnly)
            {
                result = false;
            }
            return result;
        }
    }
}
