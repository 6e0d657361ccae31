/*
 * Shared renderer helpers that build a non-clashing output file name from a template path, supply
 * a standard missing-file message, and turn a report item's criteria and score into display text
 * for named template fields. GetFieldText accepts only names listed in KnownFields, matched
 * case-insensitively, and formats values by report type and score type. Project lists map each
 * task key to a display name and join the names with commas.
 */
using SPACommon;
using SPACommon.Objects;
using SPAInternal;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Renderers
{
    public class RendererCommon
    {
        /// <summary>
        /// Lowercase field names accepted by IsKnownField; "projectset" is listed but GetFieldText
        /// has no case for it, so it yields an empty string there and is handled by
        /// GetSingleFieldText instead.
        /// </summary>
        public static string[] KnownFields = { "name", "count", "justified", "description", "projectset", "threshold1",
                "threshold2", "gradetype", "score" };

        public static string GenerateUniqueFileName(string templateDocument, string outputDirectory, string reportName, string extension)
        {
            // This exact literal stands for a folder under the per-user application data folder,
            // which is created on first use; any other value is used as given.
            if (outputDirectory == "SPA Document Output")
            {
                outputDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Belrovel Software\\Belrovel Project Analyzer\\Document Output";
                if (!Directory.Exists(outputDirectory))
                {
                    Directory.CreateDirectory(outputDirectory);
                }
            }
            // The base name is the text between the last backslash and the last dot, so the
            // template file name must contain a dot after its final backslash, or Substring
            // receives a negative length and throws.
            int pos = templateDocument.LastIndexOf("\\");
            string fileNameStart = templateDocument.Substring(pos + 1, templateDocument.LastIndexOf(".") - pos - 1);
            // The "u" pattern puts colons in the time part, and Windows rejects colons in file
            // names, so they become hyphens; for example, template ...\Report.htm with report name
            // Q gives Report-Q- followed by the hyphenated timestamp.
            fileNameStart = fileNameStart + "-" + reportName + "-" + DateTime.Now.ToString("u");
            fileNameStart = fileNameStart.Replace(":", "-");

            // An empty extension falls back to the template's own extension, including its dot.
            if (string.IsNullOrEmpty(extension))
                extension = Path.GetExtension(templateDocument);
            string newFileName = "";
            int fileNameCount = 1;
            newFileName = Path.Combine(outputDirectory, fileNameStart + extension);
            // On a clash a counter is appended directly to the base name with no separator, trying
            // Report-Q-<stamp>1.htm, then 2 and so on until a free name is found.
            while (File.Exists(newFileName))
            {
                newFileName = Path.Combine(outputDirectory, fileNameStart + fileNameCount.ToString() + extension);
                fileNameCount++;
            }

            return newFileName;
        }

        public static string ReturnOutputFileNotFoundError(string fileName)
        {
            return string.Format("Could not find file: {0}.  You may not have specified an output folder for this file to be saved automatically.  " +
                "In order for the file to be recalled at a later time, it must be saved manually or an output folder must be specified.", fileName);
        }

        /// <summary>
        /// Lowercases the input before the lookup, so "Score" matches; a null field throws.
        /// </summary>
        public static bool IsKnownField(string field)
        {
            return KnownFields.ToList().Contains(field.ToLower());
        }

        public static string GetSingleFieldText(string fieldName, InternalReportType reportType, ReportOutput reportOutput, ExtractedTaskInformation key)
        {
            string temp = "";
            // Only "projectset" is recognised here, and the comparison is case-sensitive; any
            // other name returns an empty string.
            switch (fieldName)
            {
                case "projectset":
                    // A comparison report spans every project in the output, so the names of all
                    // project keys are joined; other report types show the set of the single key.
                    if (reportType == InternalReportType.Comparison)
                        temp = GetSetDisplayNames(reportOutput.ProjectKeys);
                    else
                        temp = key.ProjectSet;
                    break;
            }
            return temp;
        }

        public static string GetFieldText(string scorePortion, InternalReportType reportType, ReportOutputItem reportOutputItem, ExtractedTaskInformation key)
        {
            string result = "";
            // Unknown names return an empty string before the switch is reached.
            if (!IsKnownField(scorePortion))
                return "";

            switch (scorePortion.ToLower())
            {
                case "name":
                    // Matrix reports get no criteria name from here, which leaves the result
                    // empty.
                    if (reportType != InternalReportType.Matrix)
                        result = reportOutputItem.Criteria.Name;
                    break;
                case "count":
                    if (reportType != InternalReportType.Matrix)
                    {
                        result = reportOutputItem.Score[key].Matched.ToString();
                    }
                    else
                    {
                        // For matrix reports a count must be computed by the caller, so asking for
                        // one here throws.
                        throw new System.NotSupportedException("Individual matrix report values should be calculated and managed by the report author");
                    }
                    break;
                case "justified":
                    // Justified counts are shown only when justification is on both globally and
                    // for this criteria; otherwise the literal "Off" is returned.
                    if (reportOutputItem.Criteria.GlobalJustificationFlagOn && reportOutputItem.Criteria.AllowsJustification)
                    {
                        result = reportOutputItem.Score[key].Justified.ToString();
                    }
                    else
                    {
                        result = "Off";
                    }
                    break;
                case "description":
                    result = reportOutputItem.Criteria.Description;
                    break;
                case "threshold1":
                    result = reportOutputItem.Criteria.LeftValue.ToString();
                    break;
                case "threshold2":
                    result = reportOutputItem.Criteria.MiddleValue.ToString();
                    break;
                case "gradetype":
                    result = reportOutputItem.Criteria.Grading.ToString();
                    break;
                case "score":
                    {
                        ScoreType scoreType = reportOutputItem.Criteria.ScoreType;
                        Score score = reportOutputItem.Score[key];
                        // The format follows the criteria's score type: matched counts as whole
                        // numbers (4 -> "4"), weighted values with two decimals (12.5 -> "12.50"),
                        // and anything else as a percent with one decimal (87.64 -> "87.6").
                        switch (scoreType)
                        {
                            case ScoreType.MatchedCount:
                                result = score.Matched.ToString("f0");
                                break;
                            case ScoreType.WeightedValue:
                                result = score.Raw.ToString("f2");
                                break;
                            default:
                                result = score.Percent.ToString("f1");
                                break;
                        }
                        // The suffix is added after formatting, giving for example "87.6
                        // (justified)".
                        if (score.AffectedByJustification)
                        {
                            result += " (justified)";
                        }
                    }
                    break;
            }

            return result;
        }

        public static string GetDisplayNames(List<ExtractedTaskInformation> keys)
        {
            return String.Join(", ", BuildPathlessInputNames(keys).ToArray());
        }

        /// <summary>
        /// Produces the same text as GetDisplayNames for the same keys.
        /// </summary>
        public static string GetSetDisplayNames(List<ExtractedTaskInformation> keys)
        {
            return String.Join(", ", BuildPathlessInputNames(keys).ToArray());
        }

        public static List<string> BuildPathlessInputNames(List<ExtractedTaskInformation> keys)
        {
            List<String> names = new List<string>();
            // Adds one name per key in list order, passing true as GetDisplayName's last argument.
            keys.ForEach(p => names.Add(ReportUtils.GetDisplayName(p.TaskProviderId,
                p.ProjectItemData, true)));
            return names;
        }
    }
}
