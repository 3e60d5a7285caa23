using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using JaldaVo.Chronos.Plugin;
using ChronosCSVImport.Properties;
using ChronosCSVImport.Resources;
using LumenWorks.Framework.IO.Csv;

namespace ChronosCSVImport
{
    /// <summary>
    /// Implements a plug-in for the Chronos chromatography application
    /// that allows you to import an external CSV file into a Chronos sample list.
    /// </summary>
    public class CSVWizard : INeedCellAccess, IWorkWithSampleLists, INeedToRunSampleLists, IReactOnCultureChanges
    {
        #region Fields
        internal const char DefaultSeparator = ',';
      
        /// <summary>
        /// Enthält die aktuell geladene Sample List.
        /// </summary>
        private ISampleListAccessor mSampleList;
        /// <summary>
        /// Stellt Zugriff auf die GUI-Hilfsmethoden von Chronos bereit.
        /// </summary>
        private readonly IGuiHelper mGuiHelper;
        /// <summary>
        /// Das Mapping Template.
        /// </summary>
        private string mTemplate = "";
        /// <summary>
        /// Die gemappte Methode.
        /// </summary>
        private string mMeth = "";

        /// <summary>
        /// signature of the service used for showing message boxes
        /// </summary>
        public delegate DialogResult ShowMsgBox(IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

       /// <summary>
       /// parameter-less constructor that connects to real <see cref="ShowMsgBox"/>
       /// </summary>
        public CSVWizard():this(MessageBox.Show)
        {
            // The chained constructor runs first, so mMessageBox is already set here.
            mGuiHelper = Helpers.Gui;
        }
        private readonly ShowMsgBox mMessageBox;

        /// <summary>
        /// special constructor, used for unit-testing
        /// </summary>
        /// <param name="boxService"></param>
        public CSVWizard(ShowMsgBox boxService)
        {
            // mGuiHelper stays null with this constructor, and the outer catch in SaveToSamplelist
            // uses a null-conditional for it.
            this.mMessageBox = boxService;
        }
        #endregion


        #region IWorkWithSampleList implementation ("Current Sample List Data")

        /// <summary>
        /// Gets/sets the accessor for the currently loaded sample list.
        /// </summary>
        /// <remarks>
        /// The implementation of the plug-in can call defined methods for getting access to the currently loaded sample list's data.
        /// You can use this values for disabling the functionality when the current sample list data is not fitted to the plug-in.
        /// </remarks>
        public ISampleListAccessor SampleList
        {
            set
            {            
                // This must be set before DoYourJob, which reads the list without a null check.
                mSampleList = value;
            }
        }
        #endregion


        #region IStartWithoutGUI Implementation ("User Interface")

        /// <summary>
        /// Should return a value per language. Since this plugin has no user interface this function is not used.
        /// </summary>
        public string ButtonCaption { get { return null; } }


        /// <summary>
        /// Should return an icon. Since this plugin has no user interface this function is not used.
        /// </summary>
        public Icon ButtonIcon { get { return null; } }

        /// <summary>
        /// This function is called by Chronos to run the CSV import wizard.
        /// </summary>
        public void DoYourJob()
        {
            // Every failure, including those raised on the GUI thread, ends as an error box
            // instead of reaching the host.
            try
            {
                RunCSVWizard();
            }
            catch (Exception ex)
            {
                Helpers.Debug.TraceWriteExceptionInfo("Run CSV wizard general error", ex);
                mMessageBox(Helpers.Gui.MainWindow, LocalizeCSVImport.CSVWizard_DoYourJob_ErrorRunningCsvImport + ex.Message, LocalizeCSVImport.CSVWizard_DoYourJob_CSV_Import_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void RunCSVWizard()
        {

            // The paths are read before the GUI action and captured by it.
            var defMethodPath = mSampleList.DefaultMethodPath;
            var defSamplePath = mSampleList.DefaultSampleListPath;
            mMeth = "";
            mTemplate = "";
            bool runNow = false;
            // Upgrade copies settings from an earlier settings version, and the flag keeps it from
            // running again.
            if (!Settings.Default.SettingsUpgraded)
            {
                Settings.Default.Upgrade();
                Settings.Default.SettingsUpgraded = true;
            }
            //Save Properties
            bool saveToSamplelist = Settings.Default.SaveToSampleList;
            bool showError = Settings.Default.ShowError;
            bool ignoreLine = Settings.Default.IgnoreIncorrectLines;
            bool abortWhenIncorrectLine = Settings.Default.AbortWhenIncorrectLine;
            string saveToFileName = "";


            // The whole dialog flow runs on the GUI thread and blocks until it ends. A return
            // inside only leaves this action, and runNow stays false, so nothing is started.
            DoOnGUIThread(() =>
            {
                IEnumerable<ISampleListLine> lines = mSampleList.Lines;
                var line = lines.FirstOrDefault();

                if (line != null)
                {
                    mMeth = line.Method;
                    // The question is asked only when the first line has cells. Cancel leaves the
                    // list untouched.
                    if ((line.Cells.Count > 0) && (mMessageBox(mGuiHelper.MainWindow, LocalizeCSVImport.CSVWizard_RunCSVWizard_Running_CSV_Import_Wizard_will_replace_current_sample_list_, LocalizeCSVImport.CSVWizard_RunCSVWizard_Overwrite_Sample_List, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel))
                    {
                        return;
                    }
                }

                // mMeth is non-empty here only if the first line carried a method.
                if (mMeth != "" && mMessageBox(mGuiHelper.MainWindow, LocalizeCSVImport.CSVWizard_RunCSVWizard_Use_Chronos_method_from_existing_sample_list_, LocalizeCSVImport.CSVWizard_RunCSVWizard_Use_Sample_List_Method, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    mMeth = "";
                }

                // The list is cleared only after both questions. A cancel in the method dialog or
                // the wizard after this point leaves the list empty.
                mSampleList.Clear();

                //letzter Wert
                mTemplate = Settings.Default.Template;

                //Lese Template + CSV
                var csvFile = Settings.Default.CSVFile;
                int samplesToImport = Settings.Default.SamplesToImport;
                string sampleListFile = Settings.Default.SampleListFile;



                //falls es es aus der Sample List nicht geben sollte
                if (mMeth == "")
                {
                    // The method is taken from the existing list first, then from the last saved
                    // setting, then from a file dialog.
                    mMeth = Settings.Default.Method;
                }
                //falls es es aus den Properties nicht geben sollte
                if (mMeth == "")
                {
                    var fOpenComp = new OpenFileDialog
                    {
                        InitialDirectory = defMethodPath,
                        DefaultExt = @"cam",
                        Filter = LocalizeCSVImport.CSVWizard_RunCSVWizard_Chronos_Method_File____cam____cam,
                        Multiselect = false

                    };
                    if (fOpenComp.ShowDialog(mGuiHelper.MainWindow) == DialogResult.Cancel)
                    {
                        return;
                    }
                    mMeth = fOpenComp.FileName;
                }



                // This is paired with EndUpdate in the finally block, so cancelling the wizard
                // still ends the update.
                mSampleList.BeginUpdate();

                try
                {
                    //run Wizard Config Form
                    CSVImportWizardForm wizard = new CSVImportWizardForm
                    {
                        SamplePath = defSamplePath,
                        MethodPath = defMethodPath,
                        Method = mMeth,
                        Template = mTemplate,
                        CsvFile = csvFile,
                        SamplesToImport = samplesToImport,
                        SampleListName = sampleListFile,
                        SampleList = mSampleList,
                        SaveToSampleList = saveToSamplelist,
                        ShowError = showError,
                        IgnoreIncorrectLines = ignoreLine,
                        AbortWhenIncorrectLine = abortWhenIncorrectLine,
                        MessageBoxService = mMessageBox
                    };

                    if (wizard.ShowDialog(mGuiHelper.MainWindow) == DialogResult.Cancel)
                    {
                        return;
                    }
                    runNow = wizard.RunNow;
                    saveToFileName = wizard.SampleListName;
                    // auto generate filename when user didnt specify one
                    if (saveToFileName == "")
                    {
                        var fileSaveName = new StringBuilder(defSamplePath);
                        fileSaveName.Append("\\");
                        fileSaveName.AppendFormat("{0:yyyyMMdd_HHmmss}.csl", DateTime.Now);
                        saveToFileName = fileSaveName.ToString();
                    }
                    // The wizard's own save choice replaces the stored setting.
                    saveToSamplelist = SaveToSamplelist(wizard, saveToFileName);
                }
                finally
                {
                    mSampleList.EndUpdate();

                }
            });
            //run Sample List
            if (runNow)
            {
                // The whole list is run regardless of selection. The saved file is named only when
                // it was written.
                var runSampleListEventArgs = new RunSampleListEventArgs { RespectSelection = false, StartAndWaitForEnd = false };
                //falls die Sample List gespeichert wurde
                if (saveToSamplelist)
                {
                    runSampleListEventArgs.SampleListFile = saveToFileName;
                }

                // First load the sample-list
                RunSampleList?.Invoke(this, runSampleListEventArgs);

                // Start the sample-list queue
                RunSampleList?.Invoke(this, new RunSampleListEventArgs { JustStartQueue = true });
            }
        }


        public bool SaveToSamplelist(CSVImportWizardForm wizard, string saveToFileName)
        {
            var csvFile = wizard.CsvFile;
            var samplesToImport = wizard.SamplesToImport;
            var saveToSampleList = wizard.SaveToSampleList;
            var showError = wizard.ShowError;
            var ignoreLines = wizard.IgnoreIncorrectLines;
            var abortWhenIncorrectLine = wizard.AbortWhenIncorrectLine;
            var method = wizard.Method;
            var template = wizard.Template;
            var runNow = wizard.RunNow;

            var firstrow = wizard.FirstRow;
            char Separator = wizard.Separator;

            var rows = File.ReadAllLines(csvFile).Length;
            var hasheader = wizard.HasHeader;
            mSampleList.Clear();

            // Letzter Wert
            mMeth = method;
            mTemplate = template;

            // This converts the raw line count to data rows. For example, 10 lines with firstrow 3
            // and a header give 10 - 3 + 1 - 1 = 7.
            if (firstrow > 1)
                rows = rows - firstrow + 1;
            if (hasheader)
                rows--;
            // Zero or a negative value means import all rows. A larger value is capped to the row
            // count.
            if (samplesToImport > 0)
            {
                if (samplesToImport > rows)
                    samplesToImport = rows;
            }
            else
            {
                samplesToImport = rows;
            }
            // Erstelle temporaere (Ersatz-)Datei
            var tmpFile = Path.GetTempPath() + "Importdaten_" +
                          DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".csv";

            //falls firstrow != 1 
            if (firstrow > 1)
            {
                //fileSrcReader
                using (var reader =
                    new StreamReader(File.OpenRead(csvFile)))
                {
                    //fileDestWriter
                    using (var writer = new StreamWriter(tmpFile))
                    {
                        //schreibe Ersatzdatei alle ejenigen Daten, die ab firstrow vorhanden sind
                        string line;
                        var count = 0;
                        while ((line = reader.ReadLine()) != null)
                        {
                            count++;
                            // The count is 1-based, so firstrow 3 copies the third line and
                            // everything after it. The header, if any, must then be at firstrow.
                            if (count >= firstrow)
                            {
                                writer.WriteLine(line);
                            }
                        }
                    }
                }
                //ersetze die Ursprungsdatei durch die Ersatzdatei
                csvFile = tmpFile;
            }

            // The header flag makes the reader take the first remaining line as column names, so
            // column numbers refer to data fields only.
            using (
                var csv =
                    new CsvReader(
                        new StringReader(File.ReadAllText(csvFile)), hasheader,
                        Separator))
            {
                //Missing Fields
                csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                try
                {
                    //Lade Templatedatei
                    XDocument xdoc = XDocument.Load(template);
                    if (xdoc.Root == null)
                        throw new InvalidOperationException(string.Format("Mapping template file {0} has invalid contents.",
                            mTemplate));

                    bool stop = false;
                    int counter = 0;
                    while (csv.ReadNextRecord() && !stop)
                    {
                        //Falls Sample List noch leer (Verhindert leere Zeile)
                        if (counter > 0 || !mSampleList.Lines.Any())
                        {
                            // The first record is inserted only when the list is empty. Otherwise
                            // it reuses the line left at index 0, so no blank line stays at the
                            // top.
                            mSampleList.Insert(counter);
                        }
                        counter++;

                        //wenn Zeilenanzahl für die Sample List überschritten ist
                        if (counter > samplesToImport)
                        {
                            // The counter is raised before this check, so the line just inserted
                            // for the record past the limit is removed again.
                            mSampleList.RemoveAt(counter - 1);
                            break;
                        }

                        //Analysenzeile in der Sample List
                        ISampleListLine analysisLine = mSampleList.Lines.ElementAt(counter - 1);

                        // Nimm die Methode aus dem CSVWizard
                        analysisLine.Method = mMeth;

                        //gehe jedes in Columns enthaltene Element durch
                        foreach (var element in xdoc.Root.Descendants("Columns").Descendants())
                        {
                            //Falls use auf true gestellt ist
                            if (element.Attribute("use")?.Value == "True")
                            {
                                //Legt den Attributnamen fest
                                var srcElement = element.Attribute("name")?.Value;
                                //Legt das CSV Attribut fest
                                var srcCsvElement = element.Attribute("no")?.Value;
                                // A used column needs both attributes. Otherwise the whole
                                // template is rejected.
                                if ((srcCsvElement == null) || (srcElement == null))
                                {
                                    throw new InvalidOperationException(string.Format("Mapping template file {0} has invalid contents.",
                                        mTemplate));
                                }
                                
                                // The "no" attribute is a 1-based CSV column number. Text that is
                                // not a number throws here, outside the inner try, and ends the
                                // import through the outer catch.
                                var srcCsvElementNo = int.Parse(srcCsvElement);

                                try
                                {
                                    //Falls CSV Attribut leer ist
                                    if (csv[srcCsvElementNo - 1] == null)
                                    {
                                        //Falls Zeilen importiert werden sollen, wenn Attribut vom CSV fehlerhaft oder nicht existiert
                                        if (showError)
                                        {
                                            // This option wins over the other two. The exception
                                            // is rewrapped by the catch below and ends the whole
                                            // import in the outer catch, and rows imported so far
                                            // are kept.
                                            throw new InvalidOperationException(string.Format(LocalizeCSVImport.CSVWizard_RunCSVWizard_CouldNotImport, counter,
                                                srcCsvElementNo, srcElement));
                                        }
                                        // Removing the line and stepping the counter back lets the
                                        // next record reuse this index, and limits are counted on
                                        // imported rows only. The break leaves only the column
                                        // loop, so import goes on with the next record.
                                        if (ignoreLines)
                                        {
                                            mSampleList.RemoveAt(counter - 1);
                                            counter--;
                                            break;
                                        }
                                        // The removed line is dropped and the stop flag ends the
                                        // record loop. If none of the three options is set, the
                                        // code falls through and the cell gets "missing".
                                        if (abortWhenIncorrectLine)
                                        {
                                            mSampleList.RemoveAt(counter - 1);
                                            counter--;
                                            stop = true;
                                            break;
                                        }
                                    }
                                    //achtung: wenn csv[strToInt - 1] leer returns null 
                                    analysisLine.Cells[srcElement].Value = csv[srcCsvElementNo - 1] == null ? "missing" : csv[srcCsvElementNo - 1];
                                }
                                //sollte Method fehlschlagen
                                catch (Exception ex)
                                {
                                    // This wraps every failure for one cell, including a field
                                    // name not present in the list, with the row number and the
                                    // 1-based column number.
                                    throw new CsvImportException(
                                        string.Format(
                                            LocalizeCSVImport.CSVWizard_RunCSVWizard_CouldNotImport,
                                            counter, srcCsvElementNo, srcElement, ex.Message), ex);
                                }



                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The import stops here, but the method goes on. The temporary file is
                    // deleted, and the list is still saved with the rows imported so far when
                    // saving is chosen.
                    string message = string.Format(LocalizeCSVImport.CSVWizard_RunCSVWizard_Error_during_import___0_, ex.Message);
                    if (Helpers.Debug != null)
                    {
                        Helpers.Debug.TraceWrite(LocalizeCSVImport.CSVWizard_RunCSVWizard_Import_Failed);
                        Helpers.Debug.TraceWrite(message);
                    }
                    mMessageBox(mGuiHelper?.MainWindow, message, LocalizeCSVImport.CSVWizard_RunCSVWizard_Import_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            // Delete temporary file
            File.Delete(tmpFile);
            //falls SaveToSamplelist angewählt ist
            if (saveToSampleList)
                mSampleList.Save(saveToFileName);
            //falls Run Now und SaveToSamplelist angewählt sind
            if (saveToSampleList && runNow)
            {
                // Clear the list to prevent it from being started the second time when clicking 'run'
                mSampleList.Clear();
            }
            // The caller passes the file name to the run request only when this is true. It
            // reflects the save option, not whether the import succeeded.
            return saveToSampleList;
        }

        #endregion

        #region INeedToRunSampleLists Implementation
        /// <summary>
        /// event that starts the queue and loads the list
        /// </summary>
        public event RunSampleListHandler RunSampleList;
        #endregion

        private void DoOnGUIThread(Action theAction)
        {
#pragma warning disable VSTHRD002
            // GetResult waits for the action and rethrows its exception on this thread, where
            // DoYourJob catches it.
            Helpers.Gui.GuiTaskFactory.StartNew(theAction).GetAwaiter().GetResult();
#pragma warning restore VSTHRD002
        }


        /// <summary>
        /// Ermittelt den CSV Separator aus dem Document. 
        /// Ist dies nicht vorhanden , wird "," verwendet.
        /// Außerdem ist der Separator string auf einen char castbar.
        /// </summary>
        /// <param name="xdoc">Das XML Mapping Document</param>
        /// <returns>Gefundener Separator</returns>
        internal static char GetSeparatorFromDoc(XDocument xdoc)
        {
            var separaterString = xdoc?.Root?.Descendants("CSVseparator")
                .FirstOrDefault()?.Value ?? DefaultSeparator.ToString();

            // The template stores a tab as the two characters backslash and t.
            if (separaterString == "\\t")
                return '\t';
            //string.Empty oder null != char
            if (string.IsNullOrEmpty(separaterString))
                return DefaultSeparator;

            // Only the first character counts, so ";" gives ';' and ";;" also gives ';'.
            return separaterString[0];
        }

        public void UICultureChanged(System.Globalization.CultureInfo newCulture)
        {
            // This switches the language of the resource strings used in later messages.
            LocalizeCSVImport.Culture = newCulture;
        }
    }
}
