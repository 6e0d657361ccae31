using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml.Serialization;
using Microsoft.Win32;
using SPAInternal;
using SPAInternal.Objects;
using SPAInternal.UI;
using Brushes = System.Windows.Media.Brushes;
using Clipboard = System.Windows.Clipboard;
using Color = System.Drawing.Color;
using Image = System.Windows.Controls.Image;
using ListViewItem = System.Windows.Controls.ListViewItem;
using MessageBox = System.Windows.MessageBox;
using MsoTriState = Microsoft.Office.Core.MsoTriState;
using Orientation = System.Windows.Controls.Orientation;
using Pen = System.Drawing.Pen;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using UserControl = System.Windows.Controls.UserControl;
using SPACommon;
using SPACommon.Objects;
using PowerPointExcel = Microsoft.Office.Interop.PowerPoint;
using WPFHelpers = SPAInternal.WPFHelpers;


namespace Renderers
{
    public partial class Scorecard : IOutputRenderer, IComponentConnector
    {
        #region Private Objects

        private const int unitsPerInch = 96;

        private CoachHintWindow coachWindow;

        private DispatcherTimer coachTimer;

        private bool showingClickWhistle;

        private ObjectForScriptingHelper scriptingHelper;

        private ReportOutput reportOutput;

        private FinalReportOutputInformation finalOutputInformation;

        private Dictionary<string, ExtractedTaskInformation> reportKeys;

        private OutputDefinition CurrentOutputDefinition;

        private RenderedScore selectedScore;

        public static readonly DependencyProperty ScoresProperty = DependencyProperty.Register("Scores",
            typeof(ObservableCollection<RenderedScore>), typeof(Scorecard), new UIPropertyMetadata(null));
      
        public static readonly DependencyProperty JustificationVisibleProperty = DependencyProperty.Register("JustificationVisible",
            typeof(bool), typeof(Scorecard), new UIPropertyMetadata(false));

        public static readonly DependencyProperty OverallScoreVisibleProperty = DependencyProperty.Register("OverallScoreVisible",
            typeof(bool), typeof(Scorecard), new UIPropertyMetadata(false));

        public static readonly DependencyProperty JustificationAffectsOverallScoreProperty = DependencyProperty.Register("JustificationAffectsOverallScore",
    typeof(bool), typeof(Scorecard), new UIPropertyMetadata(false));

        public static readonly DependencyProperty LetterGradeVisibleProperty = DependencyProperty.Register("LetterGradeVisible",
            typeof(bool), typeof(Scorecard), new UIPropertyMetadata(false));

        public static readonly DependencyProperty LetterGradeProperty = DependencyProperty.Register("LetterGrade",
            typeof(string), typeof(Scorecard), new UIPropertyMetadata(""));

        public static readonly DependencyProperty OverallScoreTextProperty = DependencyProperty.Register("OverallScoreText",
            typeof(string), typeof(Scorecard), new UIPropertyMetadata(""));

        private string lastError;
        private List<SPACommon.Objects.OutputDefinition> finalOutputs;

        #endregion

        public Scorecard()
        {
            InitializeComponent();
            Scores = new ObservableCollection<RenderedScore>();

            Uid = Guid.NewGuid().ToString();
        }

        #region DependencyProperty Wrappers

        private string scorecardSettingsFile = "ScorecardSettings.xml";

        public ObservableCollection<RenderedScore> Scores
        {
            get { return (ObservableCollection<RenderedScore>)GetValue(ScoresProperty); }
            set { SetValue(ScoresProperty, value); }
        }

        public bool JustificationVisible
        {
            get { return (bool)GetValue(JustificationVisibleProperty); }
            set { SetValue(JustificationVisibleProperty, value); }
        }

        public bool OverallScoreVisible
        {
            get { return (bool) GetValue(OverallScoreVisibleProperty); }
            set { SetValue(OverallScoreVisibleProperty, value); }
        }

        public string OverallScoreText
        {
            get { return (string) GetValue(OverallScoreTextProperty); }
            set { SetValue(OverallScoreTextProperty, value); }
        }

        public bool JustificationAffectsOverallScore
        {
            get { return (bool)GetValue(JustificationAffectsOverallScoreProperty); }
            set { SetValue(JustificationAffectsOverallScoreProperty, value); }
        }

        public bool LetterGradeVisible
        {
            get { return (bool) GetValue(LetterGradeVisibleProperty); }
            set { SetValue(LetterGradeVisibleProperty, value); }
        }

        public string LetterGrade
        {
            get { return (string) GetValue(LetterGradeProperty); }
            set { SetValue(LetterGradeProperty, value); }
        }

        #endregion

        #region IOutputRenderer Implementation

        public event OutputRequestDelegate OutputRequest;

        public string LastError
        {
            get { return lastError; }
        }

        public string ImageFileName
        {
            get { return "Office-64.png"; }
        }

        public string SmallImageFileName
        {
            get { return "scorecard.png"; }
        }

        public string RendererName
        {
            get { return "Scorecard"; }
        }

        public string Author
        {
            get { return Globals.Author; }
        }

        public string Company
        {
            get { return Globals.Author; }
        }

        public string Version
        {
            get { return Globals.Version; }
        }

        public bool RequiresOutput
        {
            get { return true; }
        }

        public bool CanCopy
        {
            get { return true; }
        }

        public bool CanPrint
        {
            get { return true; }
        }

        public string Id
        {
            get { return "{7E77349D-E33D-4458-9736-63CA183E5F8F}"; }
        }

        public List<OutputDefinition> FinalOutputs
        {
            get { return finalOutputs ?? (finalOutputs = new List<OutputDefinition>()); }
        }

        public void DoCopy()
        {
            //Renders the Scorecard as a bitmap
            Bitmap bitmap = ProduceFinalBitmap();
            if (bitmap != null)
            {
                try
                {
                    Cursor = Cursors.Wait;

                    //Sets the system clipboard to the finished Scorecard
                    System.Windows.Forms.Clipboard.SetDataObject(" ", false, 10, 100);
                    System.Windows.Forms.Clipboard.Clear();
                    Thread.Sleep(1000);
                    System.Windows.Forms.Clipboard.SetImage(bitmap);
                }
                catch (Exception e)
                {
                    MessageBox.Show("Unable to copy to the clipboard.  Please try again.");
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }
            else
            {
                MessageBox.Show("Unable to render final scorecard image");
            }
            

            // Rendering rows to bitmaps can disturb the list's display, so each export path
            // rebinds afterwards. This runs even when rendering fails.
            RebindScores();
        }

        public void DoPrint()
        {
            //Shows the print dialog and injects the printer with the document we want
            //to print
            PrintDialog printDialog = new PrintDialog();
            bool? result = printDialog.ShowDialog();
            // The HasValue check is redundant because GetValueOrDefault already returns false for
            // null.
            if (result.GetValueOrDefault() && result.HasValue)
            {
                //Renders the page to an bitmap with printer page alignment in mind
                //Space out each scorecard item so that it doesn't get sliced clean in half (dang)
                //for each page print
                var pages = ProducePagedBitmap(30);
                var document = new FixedDocument();
                // 816 x 1056 is 8.5 x 11 inches at 96 units per inch, matching CreateFixedPage(11,
                // 8.5).
                document.DocumentPaginator.PageSize = new Size(816, 1056);

                //Create a document with a new page for each window on the page
                foreach (Bitmap page in pages)
                {
                    //Serializes the bitmap into a single image and readies it for inclusion
                    //on a fixed sized WPF window with a UIElementBlah blah blah
                    // http://msdn.microsoft.com/en-us/library/ms597950.aspx
                    var image = Imaging.CreateBitmapSourceFromHBitmap(page.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
                    var pageContent = new PageContent();
                    // The argument order is height, then width.
                    FixedPage fixedPage = CreateFixedPage(11, 8.5);
                    var imageControl = new Image();
                    imageControl.Source = image;
                    imageControl.Height = image.Height;
                    imageControl.Width = image.Width;

                    fixedPage.Children.Add(imageControl);
                    ((IAddChild)pageContent).AddChild(fixedPage);
                    document.Pages.Add(pageContent);
                }
                
                //Send the document to the printer
                printDialog.PrintDocument(document.DocumentPaginator, "Belrovel Project Analyzer Scorecard");
            }
            RebindScores();
        }

        /// <summary>
        /// Splits the list into pages of stripsPerPage rows, each page with its own heading. Every
        /// page bitmap is sized for a full page even when the last page has fewer rows.
        /// </summary>
        private List<Bitmap> ProducePagedBitmap(int stripsPerPage)
        {
            //Initial list of bitmaps representing individual pages
            List<Bitmap> bitmaps = new List<Bitmap>();
            int width = 700;
            int height = 0;
            int top = 0;
            int rowsOnPage = 0;
            int scorecardItemCount = scorecardListView.Items.Count;
            int itemIndex = 0;
            //Get the number of pages that need to be printed based on stripsPerPage
            int pageCount = scorecardItemCount / stripsPerPage;
            //If the page count doesn't happen to be equal to a multiple of stripsPerPage 
            //like 30, up the page count by 1 to accommodate the outstanding pages            
            if (scorecardItemCount%stripsPerPage > 0)
            {
                pageCount++;
            }

            //For each page that needs to be printed, do the following.
            for (int i = 0; i < pageCount; i++)
            {
                top = 0;
                rowsOnPage = 0;
                Bitmap headerBitmap = DrawHeading(width, CurrentOutputDefinition.DisplayName);
                top += headerBitmap.Height;


                //Get a bitmap of a single scorecard to represent all scorecard page bitmap heights
                //We multiply by the stripsPerPage to ensure that there is enough space to print
                //stripsPerPage on a single page
                int itemHeight = GetScaledListViewItemAsBitmap(0, width).Height;
                height = itemHeight * stripsPerPage;
                height += headerBitmap.Height;
                //Initialize the page bitmap
                var bitmap = new Bitmap(width, height);
                Graphics g = Graphics.FromImage(bitmap);
                //Add the page to the output bitmap list
                bitmaps.Add(bitmap);
                g.DrawImage(headerBitmap, 0, 0, width, headerBitmap.Height);
                //Draw up to stripsPerPage scorecard items below the header, continuing
                //with the item where the previous page stopped
                for (; rowsOnPage < stripsPerPage && itemIndex < scorecardItemCount; itemIndex++, rowsOnPage++)
                {
                    var scaledBitmap = GetScaledListViewItemAsBitmap(itemIndex, width);
                    g.DrawImage(scaledBitmap, 0, top, width, scaledBitmap.Height);
                    top += scaledBitmap.Height;
                }
            }

            return bitmaps;
        }

        /// <summary>
        /// Draws a 48 px white band holding the title, the date at the right, the display name, the
        /// optional overall score with grade, and a rule 3 px above the bottom.
        /// </summary>
        private Bitmap DrawHeading(int width, string title)
        {
            Font font = new Font("Arial", 10);
            int height = 48;
            Bitmap bitmap = new Bitmap(width, height);
            Rectangle rectangle = new Rectangle(0,0, width, height);
            Graphics g = Graphics.FromImage(bitmap);            
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            SolidBrush brush = new SolidBrush(Color.Black);
            // The date string is measured so it can be right-aligned 5 px from the edge. Its
            // height also sets the line spacing for the second line.
            SizeF rtSize = g.MeasureString(DateTime.Now.ToString("g"), font);
            float lineHeight = rtSize.Height;
            float x = 5;
            float y = 5;
            StringFormat rtFormat = new StringFormat();
            rtFormat.Alignment = StringAlignment.Far;

            g.FillRectangle(new SolidBrush(Color.White), rectangle);
            // Draw the titles and dates
            g.DrawString("Project Analyzer Scorecard", font, brush, x, y);
            g.DrawString(DateTime.Now.ToString("g"), font, brush, bitmap.Width - rtSize.Width - 5, y, rtFormat);
            y += lineHeight + 2;
            g.DrawString(title, font, brush, x, y);

            // Create a pen to draw the horizontal line beneath the title/date text
            Pen penBlue = new Pen(brush);
            // Draw everything out
            if(OverallScoreVisible)
            {
                string score = OverallScoreText;
                if(LetterGradeVisible)
                {
                    score = score + " Grade: " + LetterGrade;
                }
                var scoreSize = g.MeasureString(score, font);
                g.DrawString(score, font, brush, rectangle.Right - scoreSize.Width - 5, y);
            }

            g.DrawLine(penBlue, 0, height - 3, width, height - 3);
            return bitmap;
        }

        /// <summary>
        /// Renders the scorecard list item at the given index as a BitmapSource for inclusion
        /// into a printed/saved/copied scorecard.  It crops the item to the width of the
        /// grid columns.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private BitmapSource GetListViewItemAsBitmap(int index)
        {
            double maxWidth = 0;
            foreach (var column in gridView.Columns)
            {
                maxWidth += column.ActualWidth;
            }

            // ContainerFromIndex returns null for rows that have no container yet, as with
            // virtualized rows that are out of view.
            var container = GetItemContainer(index);
            BitmapSource source = container.ToRenderTargetBitmap();
            //Does the source have to be cropped to fit the grid?

            if (source.PixelWidth > maxWidth)
            {
                source = new CroppedBitmap(source, new Int32Rect(0, 0, (int)maxWidth, source.PixelHeight));
            }
            return source;
        }

        private ListViewItem GetItemContainer(int index)
        {
            var container = scorecardListView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
            if (container == null && index < scorecardListView.Items.Count)
            {
                scorecardListView.ScrollIntoView(scorecardListView.Items[index]);
                scorecardListView.UpdateLayout();
                container = scorecardListView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
            }
            return container;
        }

        /// <summary>
        /// Builds one bitmap with the heading and every row stacked. Width comes from row 0's
        /// cropped width, and height is row 0's height times the item count plus the heading.
        /// </summary>
        private Bitmap ProduceFinalBitmap()
        {
            Bitmap bitmap = null;
            if (scorecardListView.Items.Count == 0)
            {
                return null;
            }
            int width = 700;
            int height = 0;
            int x = 0;
            int y = 0;

            //Draw heading into header bitmap and get its height
            Bitmap headerBitmap = DrawHeading(width, CurrentOutputDefinition.DisplayName);
            y += headerBitmap.Height;

            // Find the needed height of the image by extracting the height of the 
            // first score and multiplying it by the final desired height
            Bitmap itemBitmap = GetListViewItemAsBitmap(0).ToSystemDrawingBitmap();
            height = itemBitmap.Height * scorecardListView.Items.Count;
            height += headerBitmap.Height;

            // The width of the first item later becomes the width of the entire image
            width = itemBitmap.Width;
            
            //Create the destination bitmap along with a new Graphics instance
            bitmap = new Bitmap(width, height);
            var g = Graphics.FromImage(bitmap);
            g.DrawImage(headerBitmap, 0, 0, width, headerBitmap.Height);
            //Start painting the scorecards
            for (var i = 0; i < scorecardListView.Items.Count; i++)
            {
                //These should all be the same width, so only the vertical
                //offset will be incremented
                var scaledBitmap = GetListViewItemAsBitmap(i).ToSystemDrawingBitmap();
                g.DrawImage(scaledBitmap, 0, y, width, scaledBitmap.Height);
                y += scaledBitmap.Height;
            }
            return bitmap;
        }

        /// <summary>
        /// Renders the scorecard list item at the given index as a Bitmap for inclusion
        /// into a printed/saved/copied scorecard.  It scales the width so that each
        /// scorecard item fits the width of the page.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="maxWidth"></param>
        /// <returns></returns>
        private Bitmap GetScaledListViewItemAsBitmap(int index, double maxWidth)
        {
            double totalWidth = 0;
            foreach (var column in gridView.Columns)
            {
                totalWidth += column.ActualWidth;
            }

            var container = GetItemContainer(index);
            BitmapSource renderedSource = container.ToRenderTargetBitmap();
            BitmapSource source = renderedSource;

            //Does the source have to be cropped to fit the grid?
            if (source.PixelWidth > totalWidth)
            {
                source = new CroppedBitmap(source, new Int32Rect(0, 0, (int)totalWidth, source.PixelHeight));
            }

            //Does the final bitmap need to be scaled down to fit 
            if (source.PixelWidth > maxWidth)
            {
                // The factor uses the uncropped rendered width, not the cropped width. Example:
                // rendered 1000 px, cropped to 900, maxWidth 700 gives 0.7, so the result is 630
                // px wide.
                double scaleFactor = maxWidth / renderedSource.PixelWidth;

                source = new TransformedBitmap(source, new ScaleTransform(scaleFactor, 1));
            }

            // Send it back as a System.Drawing bitmap.
            var encoder = new BmpBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(source));
            MemoryStream stream = new MemoryStream();
            encoder.Save(stream);
            Bitmap bitmap = new Bitmap(stream);
            stream.Close();
            stream.Dispose();

            return bitmap;
        }

        /// <summary>
        /// WPF draws 96 units per inch. Example: 8.5 in gives 816, 11 in gives 1056, and the margin
        /// is 48, half an inch.
        /// </summary>
        private FixedPage CreateFixedPage(double heightInInches, double widthInInches)
        {
            return new FixedPage
            {
                Background = Brushes.White,
                Margin = new Thickness(unitsPerInch * .5),
                Width = unitsPerInch * widthInInches,
                Height = unitsPerInch * heightInInches
            };
        }

        public bool HasCustomSettings
        {
            get
            {
                return false;
            }
        }

        public bool ShowCustomSettingsForm(ref Dictionary<string, string> settings)
        {
            return true;
        }

        public bool HasDefaultSettings
        {
            get { return false; }
        }

        public Dictionary<string, string> GetDefaultSettings(string reportTypeId)
        {
            return null;
        }

        public bool Initialize(Dictionary<string, string> settings)
        {
            return true;
        }

        /// <summary>
        /// Only records the report and builds one OutputDefinition per project key. The scores are
        /// built later in DoOutputDisplay.
        /// </summary>
        public bool RenderOutput(ReportOutput reportOutput, FinalReportOutputInformation finalOutputInformation)
        {
            DataContext = this;

            // Returns false with lastError set on empty output. The later Count check inside the
            // try therefore never returns true for empty output.
            if (reportOutput.OutputItems.Count() == 0)
            {
                lastError = "No report items to generate";
                return false;
            }

            bool returnValue = true;
            this.reportOutput = reportOutput;
            this.finalOutputInformation = finalOutputInformation;

            reportKeys = new Dictionary<string, ExtractedTaskInformation>();

            try
            {
                // Only this report type shows an overall score. The flag stays true once set, even
                // for later calls.
                if (reportOutput.ReportTypeId == "{F1491E2E-D250-4CDE-A097-9EC19E87EF4C}")
                {
                    OverallScoreVisible = true;
                }

                if (reportOutput.IsJustificationEnabled())
                {
                    JustificationVisible = true;
                }

                SPAInternal.Globals.Log.WriteLogLine(LogType.Information, "Rendering scorecard output");
                if (reportOutput.OutputItems.Count == 0)
                {
                    SPAInternal.Globals.Log.WriteLogLine(LogType.Information, "Scorecard - Report Output Items == 0");
                    return true;
                }

                //Extracted key => Output Definition
                foreach (ExtractedTaskInformation key in reportOutput.ProjectKeys)
                {
                    var outputDefinition = new OutputDefinition();
                    outputDefinition.HasOutputFile = false;
                    outputDefinition.ProjectItem = key.ProjectItem;
                    outputDefinition.DisplayName = ReportUtils.GetDisplayName(key.TaskProviderId, key.ProjectItemData, true);
                    outputDefinition.HasOutputDisplay = true;

                    // Keyed by the generated definition Id. DoOutputDisplay and the highlight
                    // handlers look the key up again through this map.
                    reportKeys.Add(outputDefinition.Id, key);
                    FinalOutputs.Add(outputDefinition);
                }


            }
            catch (Exception exception)
            {
                lastError = exception.ToFormattedExceptionString();
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// Rebuilds Scores in SortOrder for the chosen project and, when shown, computes the
        /// overall score. Must follow a successful RenderOutput, because reportKeys is created
        /// there.
        /// </summary>
        public UserControl DoOutputDisplay(OutputDefinition outputDefinition)
        {
            //Removes all presently bound Scores from the object and re-evaluates them.
            Scores.Clear();
            JustificationAffectsOverallScore = false;
            var extractedInformation = reportKeys[outputDefinition.Id];

            OverallScoreSetup overallScoreSettings = null;

            //Binds and Sets Scores based on the filters passed into main window.
            foreach (
                var reportOutputItem in reportOutput.OutputItems.OrderBy(p => p.SortOrder))
            {
                string outputKey = reportOutput.ReportItemId;

                //When the Overall Score is shown, the scores need the overall score settings
                if (OverallScoreVisible)
                {
                    // Fetched on every item. The settings from the last item are the ones used for
                    // the overall score.
                    ISPAReport report = ReportPluginManager.Instance.GetReportInstance(reportOutput.ReportTypeId);
                    overallScoreSettings = report.GetInitialSettings(outputKey) as OverallScoreSetup;
                }

                Score score = reportOutputItem.Score[extractedInformation];
                Criteria criteria = reportOutputItem.Criteria;

                Scores.Add(RenderedScore.FromScoreAndCriteria(score, criteria, reportOutputItem.SortOrder, overallScoreSettings, extractedInformation.CanFilter));
            }

            //In cases where the scorecard contains Overall Score, we calculate scoring here.
            if (OverallScoreVisible && overallScoreSettings != null)
            {
                double realScore = 0;
                double totalScore = 0;
                foreach (var renderedScore in Scores)
                {
                    if(renderedScore.ScoreAffectedByJustification)
                    {
                        JustificationAffectsOverallScore = true;
                    }

                    // Only weighted, non-informational criteria count. Example: perfect 10+20 and
                    // weighted 8+15 give 23 out of 30, or 76.67 % when normalized.
                    if (renderedScore.IsWeighted && renderedScore.Criteria.Grading != GradingType.Informational)
                    {
                        totalScore += renderedScore.Score.PerfectScore;
                        realScore += renderedScore.Score.WeightedScore;
                    }
                }

                // With nothing weighted the total is 0, so the overall score is hidden rather than
                // dividing by zero.
                if (totalScore <= 0)
                {
                    OverallScoreVisible = false;
                }
                else
                {
                    if (overallScoreSettings.DisplayNormalized)
                    {
                        var normalizedScore = (realScore/totalScore)*100;
                        OverallScoreText = "Overall Score: " + normalizedScore.ToString("n2") + " %";

                        // The letter grade is applied only in the normalized mode.
                        // LetterGradeVisible is never reset here, so an earlier true value
                        // remains.
                        if (overallScoreSettings.DoLetterGrade)
                        {
                            LetterGradeVisible = overallScoreSettings.DoLetterGrade;
                            LetterGrade = overallScoreSettings.GetLetterGrade(normalizedScore);
                        }
                    }
                    else
                    {
                        OverallScoreText = "Overall Score: " + realScore.ToString("n2") + " out of " + totalScore.ToString("n2");
                    }
                }
            }

            // Must be set before UserControl_Loaded and any export, since those read its
            // DisplayName.
            CurrentOutputDefinition = outputDefinition;
            return this;
        }

        public bool DoOutputFile(OutputDefinition outputDefinition)
        {
            // This is not needed because we omitted the HasOutputFile
            // in the OutputDefinition.
            throw new NotSupportedException();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Called in UserControl_Loaded() and sets the sort member paths 
        /// in order to plug in not only the data types, but also 
        /// choose what property within the type to sort by.
        /// </summary>
        public void AddSortBindings()
        {
            ListViewSorter.SetSortBindingMember(columnScoreColor, new Binding("ColorSort"));
            ListViewSorter.SetSortBindingMember(columnCriteriaName, new Binding("Criteria.Name"));
            ListViewSorter.SetCustomSorter(columnCriteriaName, new System.Collections.CaseInsensitiveComparer());
            ListViewSorter.SetSortBindingMember(columnMatched, new Binding("MatchedText"));
            ListViewSorter.SetCustomColumnComparer("MatchedText", new MatchScoreComparer());
            ListViewSorter.SetSortBindingMember(columnAdditionalInfo, new Binding("IsAdditionalInfo"));
            ListViewSorter.SetSortBindingMember(columnScoreResult, new Binding("ScoreText"));
            ListViewSorter.SetSortBindingMember(columnColorGauge, new Binding("ColorSort"));
        }

        private void HandleRequestNavigate(object sender, RoutedEventArgs e)
        {
            var hyperlink = sender as Hyperlink;
            if (hyperlink == null)
            {   // Not with us in spirit
                return;
            }

            var element = hyperlink.Parent as UIElement;
            if (element == null)
            {
                return;
            }

            // Figure out our control hierarchy
            var frameworkElement = (FrameworkElement)element;
            // The hyperlink's parent TextBlock carries the row's RenderedScore as its DataContext.
            // That DataContext maps back to the ListViewItem.
            var listViewItem = (ListViewItem)scorecardListView.ItemContainerGenerator.ContainerFromItem(frameworkElement.DataContext);

            var renderedScore = listViewItem.DataContext as RenderedScore;
            // Find out who the Score and Key are before bubbling up!

            var filter = hyperlink.Name.Equals("JustifiedLink") ?
                RendererEventArgs.TaskCategories.Justification : RendererEventArgs.TaskCategories.FilteredOnly;

            // Highlight is false here, which makes this a navigate or filter request. The
            // Highlight button sends true.
            if (OutputRequest != null && renderedScore != null)
            {
                OutputRequest(this,
                          new RendererEventArgs()
                          {
                              Criteria = renderedScore.Criteria,
                              Key = reportKeys[CurrentOutputDefinition.Id],
                              Score = renderedScore.Score,
                              Highlight = false,
                              FilterCategory = filter
                          }
                );
            }
            e.Handled = true;
        }

        void Hyperlink_RequestNavigateCriteria(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            var hyperlink = sender as Hyperlink;
            if (hyperlink == null)
            {   // Not with us in spirit
                return;
            }

            var element = hyperlink.Parent as UIElement;
            if (element == null)
            {
                return;
            }

            // Figure out our control hierarchy
            var frameworkElement = (FrameworkElement)element;
            var listViewItem = (ListViewItem)scorecardListView.ItemContainerGenerator.ContainerFromItem(frameworkElement.DataContext);

            var renderedScore = listViewItem.DataContext as RenderedScore;

            RenderHelpForCriteria(renderedScore);
            e.Handled = true;
        }

        /// <summary>
        /// Renders a dynamic HTML page with help and criteria information
        /// </summary>
        /// <param name="renderedScore"></param>
        private void RenderHelpForCriteria(RenderedScore renderedScore)
        {
            selectedScore = renderedScore;
            Criteria criteria = renderedScore.Criteria;

            string helpFile = "";
            if (criteria.ScoringSource == ScoringSource.CriteriaPlugin)
            {
                ISPACriteria criteriaObject = CriteriaPluginManager.Instance.GetCriteriaById(criteria.CriteriaId);
                if (criteriaObject != null)
                {
                    helpFile = criteriaObject.GetHelpFile();
                }
            }
            else
            {
                helpFile = RenderCustomHelp(criteria);
            }

            // Nothing changes when no help file is found. This happens when the plugin is unknown
            // or the custom template is missing.
            if (!String.IsNullOrEmpty(helpFile))
            {
                // The help path must be absolute, or the Uri constructor throws.
                var uri = new Uri(helpFile, UriKind.Absolute);
                webBrowserEducation.Navigate(uri);
                if (!expanderControl.IsExpanded)
                {
                    expanderControl.IsExpanded = true;
                }

                ExpandToCriteriaItem();


                if (scriptingHelper == null)
                {
                    scriptingHelper = new ObjectForScriptingHelper(this);
                }
                // The page can call back into this control, for example to close the help pane.
                webBrowserEducation.ObjectForScripting = scriptingHelper;
            }
        }

        /// <summary>
        /// Renders the custom criteria to a special HTML page compatible with our
        /// non plug-in driven criteria and returns the path of the saved file
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string RenderCustomHelp(Criteria criteria)
        {
            var tempPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Belrovel Software\Belrovel Project Analyzer\Help";
            var templateFilePath = Path.Combine(tempPath, "Custom-Criteria-Help-Template.html");
            var tempFile = Path.Combine(tempPath, "Custom-Criteria-Help-Rendered.html");
            //Read the template file
            if(File.Exists(templateFilePath))
            {
                var template = File.ReadAllText(templateFilePath);
                template = template.Replace("{criteria-name}", criteria.Name.Replace("\n", "<BR>"));
                template = template.Replace("{criteria-description}", criteria.Description.Replace("\n", "<BR>"));
                template = template.Replace("{criteria-rationale}", criteria.Rationale.Replace("\n", "<BR>"));
                template = template.Replace("{criteria-fix-recommendation}",
                                            criteria.FixRecommendation.Replace("\n", "<BR>"));
                template = template.Replace("{criteria-formula}", criteria.Formula.Replace("\n", "<BR>"));
                File.WriteAllText(tempFile, template);

                return tempFile;
                
            }           
            return "";
        }

        private void ExpanderControl_Expanded(object sender, RoutedEventArgs e)
        {
            ExpandToCriteriaItem();
        }

        /// <summary>
        /// Expands the ListViewItem of the selected help/criteria item
        /// </summary>
        private void ExpandToCriteriaItem()
        {
            if (scorecardListView.Items.Count == 0 || selectedScore == null)
            {
                return;
            }


            //Were expanded so expand the row to show the rest of the rendered score/justification
            //We start with the header size
            var headerPesenter = WPFHelpers.FindVisualChild<GridViewHeaderRowPresenter>(scorecardListView);
            if (headerPesenter == null)
            {
                return;
            }
            //Start with the header height
            double height = headerPesenter.ActualHeight;
            //add the height of the list view item
            var container = scorecardListView.ItemContainerGenerator.ContainerFromItem(selectedScore) as ListViewItem;
            if (container == null)
            {
                return;
            }
            height += container.ActualHeight;

            // Check to see if the ListView has a scrollbar.
            Decorator border = VisualTreeHelper.GetChild(scorecardListView, 0) as Decorator;
            // Assumes the ListView template's first child is a Decorator wrapping a ScrollViewer.
            ScrollViewer scrollViewer = border.Child as ScrollViewer;
            // The check is on the horizontal scroll bar's visibility, yet the vertical
            // ScrollableHeight is what gets added.
            if (scrollViewer.ComputedHorizontalScrollBarVisibility == Visibility.Visible)
            {
                Globals.Log.WriteLogLine(LogType.Debug, "Yes, we have a scroll bar!  Scroll bar height is: " + scrollViewer.ScrollableHeight.ToString());
                height += scrollViewer.ScrollableHeight;

            }
            else
            {
                Globals.Log.WriteLogLine(LogType.Debug, "No horizontal scroll bar detected");
            }

            // Add up the height and leave some room for the MetaText and help file
            topGridRow.Height = new GridLength(height, GridUnitType.Pixel);
            educationGridRow.Height = new GridLength(100, GridUnitType.Star);


            scorecardListView.ScrollIntoView(selectedScore);
        }

        /// <summary>
        /// Gives the ListView row the space back and shrinks the
        /// education row when the expander collapses.
        /// </summary>
        private void ExpanderControl_Collapsed(object sender, RoutedEventArgs e)
        {
            topGridRow.Height = new GridLength(100, GridUnitType.Star);
            educationGridRow.Height = new GridLength(35, GridUnitType.Pixel);

        }

        private void additionalInfo_Click(object sender, RoutedEventArgs e)
        {
            //Retrieves the additional information of the score that is
            //attached to the button's tag and shows it in a dialog.
            String info = (((Button)e.OriginalSource).Tag as RenderedScore).Score.AdditionalInformation;
            var tableData = (((Button)e.OriginalSource).Tag as RenderedScore).Score.AdditionalTableData;

            var additionalInfo = new AdditionalInformation(info, tableData);
            additionalInfo.ShowDialog();

        }

        private void buttonPopupClose_Click(object sender, RoutedEventArgs e)
        {
            CloseEducation();
        }

        /// <summary>
        /// Resets the rows to the 100* / 35 px layout used when collapsed.
        /// </summary>
        public void CloseEducation()
        {
            popupCriteriaEducation.IsOpen = false;
            topGridRow.Height = new GridLength(100, GridUnitType.Star);
            educationGridRow.Height = new GridLength(35, GridUnitType.Pixel);
            expanderControl.IsExpanded = false;
        }

        private void buttonPrint_Click(object sender, RoutedEventArgs e)
        {
           DoPrint();
        }
        
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            //Renders the Scorecard as a bitmap
            Bitmap bitmap = ProduceFinalBitmap();

            if(bitmap != null)
            {
                var frame = Imaging.CreateBitmapSourceFromHBitmap(bitmap.GetHbitmap(), IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());            
                ////Shows the savefile dialog
                SaveFileDialog fileDialog = new SaveFileDialog();
                fileDialog.AddExtension = true;
                fileDialog.Filter = "Jpeg Files (*.jpg; *.jpeg)|*.jpg;*.jpeg|GIF Files (*.gif)|*.gif|PNG Files (*.png)|*.png|Bitmap Files (*.bmp)|*.bmp";
                var result = fileDialog.ShowDialog();
                if(result.GetValueOrDefault() && result.HasValue)
                {
                    //Get the chosen file extension
                    string extension = Path.GetExtension(fileDialog.FileName).ToLower();

                    //Begin some basic file i/o action and save the thing!
                    Stream stream = fileDialog.OpenFile();
                    switch (extension)
                    {
                        case ".bmp":
                            var bmEncoder = new BmpBitmapEncoder();
                            bmEncoder.Frames.Add(BitmapFrame.Create(frame));
                            bmEncoder.Save(stream);
                            break;
                        case ".jpeg":
                        case ".jpg":
                            var jpEncoder = new JpegBitmapEncoder();
                            jpEncoder.Frames.Add(BitmapFrame.Create(frame));
                            jpEncoder.Save(stream);
                            break;
                        case ".gif":
                            var gEncoder = new GifBitmapEncoder();
                            gEncoder.Frames.Add(BitmapFrame.Create(frame));
                            gEncoder.Save(stream);
                            break;
                        case ".png":
                            var pEncoder = new PngBitmapEncoder();
                            pEncoder.Frames.Add(BitmapFrame.Create(frame));
                            pEncoder.Save(stream);
                            break;
                    }
                    stream.Close();
                    stream.Dispose();
                }

            }
            else
            {
                MessageBox.Show("Unable to render final scorecard image");
            }


            RebindScores();
        }

        /// <summary>
        /// OverwritePrompt is off because an existing file is opened and slides are appended to it
        /// rather than the file being replaced.
        /// </summary>
        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            //Shows the save file dialog 
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.Filter = "PowerPoint Files (*.ppt)|*.ppt";
            var result = saveFileDialog.ShowDialog();
            if (result.GetValueOrDefault() && result.HasValue)
            {
                string fileName = saveFileDialog.FileName;
                try
                {
                    //Gets an instance of PowerPoint and minimizes the window while
                    //the slides are built
                    var ppApp = OfficeUtils.GetPowerPointInstance();
                    if (ppApp == null)
                    {
                        MessageBox.Show("PowerPoint is not installed or failed to launch.", "Belrovel Project Analyzer", MessageBoxButton.OK,
                                        MessageBoxImage.Warning);
                        Globals.Log.WriteLogLine(LogType.Error, "PowerPoint not installed or failed to launch.");
                        return;
                    }
                    // PowerPoint automation needs a visible window, so the window is minimized
                    // instead of hidden while the slides are built.
                    ppApp.Visible = MsoTriState.msoTrue;
                    ppApp.WindowState = PowerPointExcel.PpWindowState.ppWindowMinimized;

                    PowerPointExcel.Presentations presentations = ppApp.Presentations;
                    PowerPointExcel.Presentation presentation;
                    //Does the file already exist?
                    if (File.Exists(fileName))
                    {
                        //Open the existing presentation and append the scorecard slides to it
                        presentation = presentations.Open(fileName, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoTrue);
                    }
                    else
                    {
                        presentation = presentations.Add(MsoTriState.msoTrue);
                    }
                    ExportPowerPoint(presentation, fileName, CurrentOutputDefinition.DisplayName);
                    presentation.SaveAs(fileName, PowerPointExcel.PpSaveAsFileType.ppSaveAsDefault, MsoTriState.msoFalse);
                    ppApp.WindowState = PowerPointExcel.PpWindowState.ppWindowNormal;
                }
                catch (COMException ce)
                {
                    MessageBox.Show("Unable to launch PowerPoint.");
                    Globals.Log.WriteLogLine(LogType.Error, ce.Message);
                    Globals.Log.WriteLogLine(LogType.Error, ce.StackTrace);
                }
                finally
                {
                    Cursor = Cursors.Arrow;
                }
            }

        }

        public void ExportPowerPoint(PowerPointExcel.Presentation objPres, string fileName, string displayName)
        {
            try
            {
                // Slides index from 1, so new slides start after any existing ones.
                int currentSlide = objPres.Slides.Count + 1;
                int currentItem = 1;
                int yOffset = 20;
                PowerPointExcel.Slide slide;

                //Items are sent to this presentation one at a time in the form of a copied
                //UI stream.  To send something to a Presentation, we do the following
                //1. Copy a Scorecard subscore presentation pair to the system memory buffer
                //2. Get the current slide and paste the score into it 
                //**3.1 If a slide has more than 16 items on it, create a new slide and insert
                //**3.2 there instead.

                // The presentation may already have some slides on it, so we query for that and get
                // our first new slide.
                slide = objPres.Slides.Add(currentSlide++, PowerPointExcel.PpSlideLayout.ppLayoutBlank);
                var titleShape = slide.Shapes.AddShape(Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 10, 3, 700, 38 );
                if (OverallScoreVisible)
                {
                    string score = OverallScoreText;
                    if (LetterGradeVisible)
                    {
                        score = score + " Grade: " + LetterGrade;
                    }
                    titleShape.TextFrame.TextRange.Text = String.Format("{0}\r\n{1:g}",
                        displayName, DateTime.Now)+ ",  " + score;
                }
                else
                {
                    titleShape.TextFrame.TextRange.Text = String.Format("{0}\r\n{1:g}",
                        displayName, DateTime.Now);
                }

                Color color = Color.White;
                //the life crippling thing we need for changing fill color
                int rgbInt = 0;               
                // Office wants BGR packed as R | G<<8 | B<<16. For white this is 0xFFFFFF.
                rgbInt = color.R | (color.G << 8) | (color.B << 16);
                //Turn the background white
                slide.Background.Fill.BackColor.RGB = rgbInt;
                slide.Background.Fill.ForeColor.RGB = rgbInt;

                //Black Text
                titleShape.TextFrame.TextRange.Font.Color.RGB = 0;
                //White box
                titleShape.Fill.ForeColor.RGB = rgbInt;
                titleShape.Fill.BackColor.RGB = rgbInt;
               
                //Number of pasted rows that the next shifted item moves down
                int ycopiedHeight = 1;

                // Loop through all of the scores and copy an image over to PowerPoint
                for (int index = 0; index < scorecardListView.Items.Count; index++)
                {
                    //Renders the ListViewItem at index into a Bitmap
                    var scaledBitmap = GetListViewItemAsBitmap(index);
                    //Sends the Bitmap over to the system clipboard
                    Clipboard.SetImage(scaledBitmap);
                    // Starts a new slide after 16 rows. currentItem is reset to 0 because the
                    // first slide started counting at 1, under the title.
                    if (currentItem >= 16)
                    {
                        slide = objPres.Slides.Add(currentSlide++, PowerPointExcel.PpSlideLayout.ppLayoutBlank);
                        currentItem = 0;
                        ycopiedHeight = 1;
                    }
                    if (currentItem < 16)
                    {
                        // Paste into Powerpoint
                        PowerPointExcel.ShapeRange shapeRange = slide.Shapes.Paste();

                        //Each scorecard item is the same size, so we take a list view item, find its pixel height and use it to move its Top offset so we can
                        //paste the next scorecard item

                        //calculate the delta between the current top of the pasted range to the new top and adjust it
                        //accordingly.
                        float currentTop = (currentItem * scaledBitmap.PixelHeight);
                        if (shapeRange.Top > currentTop)
                        {
                            float offset = (shapeRange.Top - yOffset - currentTop) * -1;
                            shapeRange.IncrementTop(offset);
                        }
                        else if (shapeRange.Top < currentTop)
                        {
                            shapeRange.IncrementTop(scaledBitmap.PixelHeight * ycopiedHeight);
                            ycopiedHeight++;
                        }
                        

                        currentItem++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error exporting to PowerPoint: " + ex.ToFormattedExceptionString());
            }
            finally
            {
                RebindScores();
            }
        }


        private void buttonCopy_Click(object sender, RoutedEventArgs e)
        {
            DoCopy();
        }

        private Point GetAbsolutePositionOfElement(UIElement element)
        {
            return element.PointToScreen(new Point(0, 0));
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            RestoreGridColumnInfo();
            ListViewSorter.SetListView(scorecardListView);
            AddSortBindings();

            // Needs RenderOutput and DoOutputDisplay to have run first, or reportOutput and
            // CurrentOutputDefinition are null.
            textBlockScorecardDate.Text = reportOutput.RunDate.ToString("g");
            textBlockScorecardName.Text = CurrentOutputDefinition.DisplayName;
            textBlockSetName.Text = reportOutput.ReportName;

            RebindScores();

            // Find the location of the coach column so we can point to it with
            // the hint window.
            if (Properties.Settings.Default.ShowCoachTip && Properties.Settings.Default.CoachCallOutCount < 4)
            {
                Point listViewPosition = GetAbsolutePositionOfElement(scorecardListView);
                double coachWindowLeft = listViewPosition.X;
                double coachWindowTop = listViewPosition.Y;
                foreach (var column in gridView.Columns)
                {
                    // Walks the columns left to right to find the coach column's screen X, then
                    // steps back a quarter of its width.
                    if (column == columnCoach)
                    {
                        coachWindowLeft -= (column.ActualWidth / 4);
                        break;
                    }
                    coachWindowLeft += column.ActualWidth;
                }

                // Show the initial hint window and position it over the coach column.
                // Start a timer and in that timer, re-position and re-render when 
                // the time is up.
                coachWindow = new CoachHintWindow();
                coachWindow.Owner = Application.Current.MainWindow;
                coachWindowTop = coachWindowTop = coachWindowTop - 65;
                coachWindow.Left = coachWindowLeft;
                coachWindow.Top = coachWindowTop;
                coachWindow.QuickTip.ShowDownArrow();
                coachWindow.QuickTip.CaptionTextBlockControl.Text = "Check out the coach!";
                coachWindow.Show();
                // Fires once after 3 s to move the hint onto the whistle. The tick then disables
                // the timer.
                coachTimer = new DispatcherTimer(TimeSpan.FromMilliseconds(3000), DispatcherPriority.Normal, CoachTimerTick, Dispatcher);
                coachWindow.Deactivated += coachWindow_Deactivated;

                Properties.Settings.Default.CoachCallOutCount += 1;
                Properties.Settings.Default.Save();
            }
        }

        private void CoachTimerTick(object sender, EventArgs e)
        {
            // After the timer has expired, move the still visible hint window
            // next to the whistle and change its caption.
            if (!(coachWindow.IsEnabled && coachWindow.Visibility == Visibility.Visible && !showingClickWhistle)) return;

            coachWindow.QuickTip.ShowLeftArrow();
            coachWindow.QuickTip.CaptionTextBlockControl.Text = "Click the whistle for coaching.";
            coachWindow.Left += columnCoach.ActualWidth + (columnCoach.ActualWidth / 4);
            var absolutePosition = GetAbsolutePositionOfElement(scorecardListView);
            coachWindow.Top = absolutePosition.Y + 15;
            showingClickWhistle = true;
            coachTimer.IsEnabled = false;
        }

        private void CloseCoachWindow()
        {
            if (coachWindow.IsEnabled && coachWindow.Visibility == Visibility.Visible)
            {
                // Setting showingClickWhistle stops a pending tick from moving a closed window.
                showingClickWhistle = true;
                coachTimer.IsEnabled = false;
                coachWindow.DoClose();
            }
        }

        void coachWindow_Deactivated(object sender, EventArgs e)
        {
            CloseCoachWindow();
        }

        private void RebindScores()
        {
            // Clearing the source first forces WPF to regenerate every row container.
            scorecardListView.ItemsSource = null;
            scorecardListView.ItemsSource = Scores;
            scorecardListView.Items.Refresh();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveGridColumnInfo();
        }

        /// <summary>
        /// Criteria starts at 150 px. A missing file keeps the XAML defaults, and a malformed file
        /// or missing key is logged and the restore stops at that point.
        /// </summary>
        private void RestoreGridColumnInfo()
        {
            columnCriteriaName.Width = 150;
            string filePath = Path.Combine(SPAInternal.Globals.AppDataFolder, scorecardSettingsFile);
            if (!File.Exists(filePath))
            {
                return;
            }

            // Restore the widths without moving the columns
            // The move/install functionality fails if the column.Width is set to Auto, so do the width assignment first.
            try
            {
                List<ScoreColumnInfo> scoreColumnInfoList;
                using (TextReader sr = new StreamReader(filePath))
                {
                    var serializer = new XmlSerializer(typeof(List<ScoreColumnInfo>));
                    scoreColumnInfoList = (List<ScoreColumnInfo>)serializer.Deserialize(sr);

                    var scoreColumnInfoDictionary = scoreColumnInfoList.ToDictionary(p => p.Name, p => p);
                    columnScoreColor.Width = scoreColumnInfoDictionary["columnScoreColor"].ActualWidth;
                    columnCriteriaName.Width = scoreColumnInfoDictionary["columnCriteriaName"].ActualWidth;
                    columnMatched.Width = scoreColumnInfoDictionary["columnMatched"].ActualWidth;
                    columnAdditionalInfo.Width = scoreColumnInfoDictionary["columnAdditionalInfo"].ActualWidth;
                    columnScoreResult.Width = scoreColumnInfoDictionary["columnScoreResult"].ActualWidth;
                    columnColorGauge.Width = scoreColumnInfoDictionary["columnColorGauge"].ActualWidth;

                    // Older settings files may lack the coach column. In that case it goes to
                    // index 2.
                    if (scoreColumnInfoDictionary.ContainsKey("columnCoach"))
                    {
                        columnCoach.Width = scoreColumnInfoDictionary["columnCoach"].ActualWidth;
                    }
                    

                    MoveColumn(columnScoreColor, scoreColumnInfoDictionary["columnScoreColor"].ColumnOrder);
                    MoveColumn(columnCriteriaName, scoreColumnInfoDictionary["columnCriteriaName"].ColumnOrder);
                    MoveColumn(columnMatched, scoreColumnInfoDictionary["columnMatched"].ColumnOrder);
                    MoveColumn(columnAdditionalInfo, scoreColumnInfoDictionary["columnAdditionalInfo"].ColumnOrder);
                    MoveColumn(columnScoreResult, scoreColumnInfoDictionary["columnScoreResult"].ColumnOrder);
                    MoveColumn(columnColorGauge, scoreColumnInfoDictionary["columnColorGauge"].ColumnOrder);

                    if (scoreColumnInfoDictionary.ContainsKey("columnCoach"))
                    {
                        MoveColumn(columnCoach, scoreColumnInfoDictionary["columnCoach"].ColumnOrder);
                    }
                    else
                    {
                        MoveColumn(columnCoach, 2);
                    }
                }
            }
            catch (Exception ex)
            {
                SPAInternal.Globals.Log.WriteLogLine(LogType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Moves are applied one after another, so each target index refers to the list as already
        /// rearranged.
        /// </summary>
        private void MoveColumn(GridViewColumn column, int newColumn)
        {
            int currentPosition = gridView.Columns.IndexOf(column);
            if (currentPosition != newColumn)
            {
                gridView.Columns.Move(currentPosition, newColumn);
            }
        }

        private void SaveGridColumnInfo()
        {
            string filePath = Path.Combine(SPAInternal.Globals.AppDataFolder, scorecardSettingsFile);

            
            // Store the width and position of each column
            var scoreColumnInfo = new List<ScoreColumnInfo>();
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnScoreColor",
                                            ActualWidth = columnScoreColor.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnScoreColor)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnCriteriaName",
                                            ActualWidth = columnCriteriaName.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnCriteriaName)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnMatched",
                                            ActualWidth = columnMatched.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnMatched)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnAdditionalInfo",
                                            ActualWidth = columnAdditionalInfo.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnAdditionalInfo)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnScoreResult",
                                            ActualWidth = columnScoreResult.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnScoreResult)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnColorGauge",
                                            ActualWidth = columnColorGauge.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnColorGauge)
                                        });
            scoreColumnInfo.Add(new ScoreColumnInfo()
                                        {
                                            Name = "columnCoach",
                                            ActualWidth = columnCoach.ActualWidth,
                                            ColumnOrder = gridView.Columns.IndexOf(columnCoach)
                                        });

            using (TextWriter sw = new StreamWriter(filePath))
            {
                var serializer = new XmlSerializer(typeof(List<ScoreColumnInfo>));
                serializer.Serialize(sw, scoreColumnInfo);
            }
        }

        private void buttonPopupAdditionalInfoClose_Click(object sender, RoutedEventArgs e)
        {
            popupAdditionalInformation.IsOpen = false;
        }

        /// <summary>
        /// Stretches the header curves to the control's current width. The 46 and 50 heights match
        /// the XAML.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            segmentPoint1.Point3 = new Point(ActualWidth, 46);
            segmentPoint2.Point3 = new Point(ActualWidth, 46);
            segmentPoint3.Point3 = new Point(ActualWidth, 50);

            lineSegmentPoint1.Point = new Point(ActualWidth, 46);
            lineSegmentPoint2.Point = new Point(ActualWidth, 0);
        }


        private void expanderHyperlink_Click(object sender, RoutedEventArgs e)
        {
            expanderControl.IsExpanded = !expanderControl.IsExpanded;
        }

        private void UserControl_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void buttonWhistle_Click(object sender, RoutedEventArgs e)
        {
            //grr, can't seem to just cast sender into a RenderedScore object like
            //reworking the renarrated and rescored tooltips.  We have to get the
            //Listviewcontainer within that and access the DataContext member.

            Button button = sender as Button;
            if(button == null)
            {
                return;
            }
            FrameworkElement frameworkElement = button;
            var listViewItem = (ListViewItem)scorecardListView.ItemContainerGenerator.ContainerFromItem(frameworkElement.DataContext);

            var renderedScore = listViewItem.DataContext as RenderedScore;
            RenderHelpForCriteria(renderedScore);
            e.Handled = true;       
        }

        private void webBrowserEducation_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            //If someone goofs their browser control for some reason,
            //there's a popup in the upper left hand corner
            //that I can't seem to get rid of no matter what I do.  It
            //still happens when I've disabled the script error popups,
            //called a close on the COM instance, whatanot.  We can't
            //get rid of the control either, so we have to hide it.
            //Maybe this is why MS keeps releasing new IE versions :)

            //IE COM instance usually navigates to "about:blank"
            //which should never be the case
            if(e.Uri != null && e.Uri.AbsoluteUri.StartsWith("about:blank"))
            {
                CloseEducation();
                e.Cancel = true;
            }
        }

        private void Button_HighlightClick(object sender, RoutedEventArgs e)
        {
            var highlightButton = sender as Button;
            var frameworkElement = (FrameworkElement)highlightButton;
            var listViewItem = (ListViewItem)scorecardListView.ItemContainerGenerator.ContainerFromItem(frameworkElement.DataContext);

            var renderedScore = listViewItem.DataContext as RenderedScore;
            // The Justified column's button is named JustifiedButton. Other Highlight buttons use
            // the matched-task filter.
            var filter = highlightButton.Name.Equals("JustifiedButton") ?
                RendererEventArgs.TaskCategories.Justification : RendererEventArgs.TaskCategories.FilteredOnly;

            if (OutputRequest != null && renderedScore != null)
            {
                OutputRequest(this,
                         new RendererEventArgs()
                         {
                             Criteria = renderedScore.Criteria,
                             Key = reportKeys[CurrentOutputDefinition.Id],
                             Score = renderedScore.Score,
                             Highlight = true,
                             FilterCategory = filter
                         }
               );
            }
        }
        #endregion

    }
}
