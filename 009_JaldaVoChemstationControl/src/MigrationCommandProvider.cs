/*
 * Registers a host command that drives a migration dialog located by reflection. Install searches
 * for an exported Form type whose name contains "parameter", has a parameterless constructor and
 * the four required text boxes, and stores it in mDlgType. Only if it is found does Install create
 * a CmdHandler for one four-string-parameter command and route it to TheCmdHandler; in both cases
 * the host variable MigrationPluginAvailable records the outcome. On each command, DoTheMigration
 * builds a fresh dialog, fills its text boxes, triggers its start logic and checks the destination
 * box afterwards. Any exception in that path is reported back through CmdHandler.ThrowCmdError.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

using Agilent.ChemStation.Util.PluginServices;
using Agilent.ChemStation.Util.CpProxyLib;
using Agilent.ChemStation.hpcoreApi;

namespace JaldaVo.ChemstationControl
{
   #region MigrationCommandProvider class

   [Plugin("ContainerMigrationCommandProvider",
           "Provides automation access to the container migration code. Usage: " +
           "MigrateToDataContainer \"c:\\chem32\\1\\Sequence\\Exptest.s\",\"c:\\chem32\\1\\methods\",\"c:\\chem32\\1\\data\",\"C:\\chem32\\1\\data\\exp18feba\""
           )]
   public class MigrationCommandProvider : ICommandPlugin
   {
      /// <summary>
      /// Used both to register the command and to match incoming commands in TheCmdHandler, so both
      /// sides always agree.
      /// </summary>
      static readonly string migrationCmdName = "MigrateToDataContainer";
      /// <summary>
      /// Only used by the fallback search in the entry assembly's directory.
      /// </summary>
      const string strMigrPattern = "*migrat*.dll";
      /// <summary>
      /// Set during Install; DoTheMigration can rely on it being non-null because the command is
      /// only registered when the search returned a type.
      /// </summary>
      Type mDlgType = null;
      CmdHandler mCmdHandler;
      HpCore mHPCore = null;

      #region ICommandPlugin Members

      // This method is called by Hyperapp upper level (Component Mgr) when Hyperapp bootstrap.
      public void Install()
      {
         System.Diagnostics.Trace.WriteLine("Container migration command provider plugin loaded...");
         // Must run before registration, since its result decides whether the command exists at
         // all.
         var dlgAvailable = MigrationDlgAvailable();
         System.Diagnostics.Trace.WriteLine((dlgAvailable? "Could " : "Could not ") + "locate migration dialog.");
         mHPCore = HpCore.getInstance();

         if (dlgAvailable)
         {
            CmdList cmdList1 = new CmdList();
            {
               // First command supported by this plugin
               CmdParamList cmdParamList1 = new CmdParamList();
               // The order matters: DoTheMigration reads these parameters by position 0 to 3, not
               // by name.
               cmdParamList1 += new CmdParam("SeqTemplate", CmdParamType.String);
               cmdParamList1 += new CmdParam("MethodPath", CmdParamType.String);
               cmdParamList1 += new CmdParam("DataPath", CmdParamType.String);
               cmdParamList1 += new CmdParam("ContainerPath", CmdParamType.String);
               cmdList1 += new CmdCommand(migrationCmdName, cmdParamList1);
            }
            //Now create an instance of CmdHandler.
            //This will be triggered every time when command issued from VBA
            mCmdHandler = new CmdHandler(mHPCore.hCpMain, cmdList1);
            //Add to event handler
            mCmdHandler.OnCommand += new OnCmdHandler(TheCmdHandler);
            //finally start to listen and receive the command from VBA
            mCmdHandler.Install();
         }
         // Set in both outcomes, 1 or 0, so host macros can test availability before issuing the
         // command.
         using (var cp = mHPCore.MainCpProxy())
         {
            cp.SetVarNumber("MigrationPluginAvailable", (dlgAvailable? 1 : 0));
         }
      }

      /// <summary>
      /// Catches any failure of the search, including the exception thrown when a candidate dialog
      /// lacks a required text box, and reports it as unavailable.
      /// </summary>
      private bool MigrationDlgAvailable()
      {
         try
         {
            mDlgType = TryToFindMigrationDlgType();
            return mDlgType != null;
         }
         catch (Exception e)
         {
            Trace.WriteLine(string.Format("Could not load migration dialog: {0}", e.Message));
            return false;
         }
      }

      /// <summary>
      /// Writes to a fixed file name on the desktop, so each run replaces the previous log.
      /// </summary>
      private static void DumpLogToDesktop(List<string> searchLog)
      {
         var logFileName = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "CS_MigrationPlugin.log");

         using (var dumpfile = new System.IO.StreamWriter(logFileName))
         {
            searchLog.ForEach(
               someText => dumpfile.WriteLine(someText)
            );
         }
      }

      /// <summary>
      /// Collects candidate assembly names, then scans their exported types; searchLog records each
      /// step and is written out whenever no type is returned.
      /// </summary>
      private static Type TryToFindMigrationDlgType()
      {
         var searchLog = new List<string>();
         var referencedAssemblies = Assembly.GetExecutingAssembly().GetReferencedAssemblies();

         List<AssemblyName> assemblyList = new List<AssemblyName>();

         foreach (AssemblyName name in referencedAssemblies)
         {
            // Case-insensitive substring match on the full assembly name.
            if (name.FullName.ToLowerInvariant().Contains("migration"))
            {
               assemblyList.Add(name);
            }
         } // foreach ... if

         // Fallback only runs when no referenced assembly matched.
         if (assemblyList.Count == 0)  // Assembly load may fail if machine config is not set correctly
         {
            string asmPath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            searchLog.Add("No migration candidate in referenced assemblies, looking in " + asmPath);
            var dir = new System.IO.DirectoryInfo(asmPath);
            System.IO.FileInfo[] fileInfoList = dir.GetFiles(strMigrPattern);

            if (fileInfoList.Length > 0)
            {
               foreach (System.IO.FileInfo fi in fileInfoList)
               {
                  searchLog.Add("Checking assembly " + fi.Name);
                  // A load failure here propagates out of the search and ends it without writing
                  // the log.
                  var asm = Assembly.LoadFrom(fi.FullName);
                  searchLog.Add("Loaded assembly " + fi.Name);
                  assemblyList.Add(asm.GetName());
               }
            }
            else
            {
               searchLog.Add(string.Format("No matching files for {0} found.", strMigrPattern));
            }
         } // if


         foreach (var name in assemblyList)
         {
            searchLog.Add("Assembly " + name.Name);

            // The file pattern and this check differ: a file such as "Migrator.dll" passes
            // "*migrat*" but is skipped here unless its assembly name contains "migration".
            if (name.FullName.ToLowerInvariant().Contains("migration"))
            {
               searchLog.Add("Looking for dlg type in " + name);
               var assembly = Assembly.Load(name);

               foreach (var type in assembly.GetExportedTypes())
               {
                  searchLog.Add("Checking type " + type.Name);
                  // A candidate must be a class deriving from Form whose name contains
                  // "parameter", in any letter case.
                  if ((type.Name.ToLowerInvariant().Contains("parameter")) && type.IsClass && typeof(Form).IsAssignableFrom(type))
                  {
                     searchLog.Add("Candidate type " + type.Name);
                     var constructor = type.GetConstructor(Type.EmptyTypes);

                     if (constructor != null)
                     {
                        // The dialog is built only to inspect its controls and is disposed right
                        // after.
                        using (var myDlg = constructor.Invoke(new object[] {}) as Form)
                        {
                           foreach (var tbName in new string[] {"tbSequence", "tbMethod", "tbSource", "tbDestination"})
                           {
                              // A missing box aborts the whole search with an exception instead of
                              // moving on to the next candidate.
                              if (FindControl<TextBox>(myDlg, tbName) == null)
                              {
                                 var msg = string.Format("TextBox {0} not found.", tbName);
                                 searchLog.Add(msg);
                                 DumpLogToDesktop(searchLog);
                                 throw new Exception(msg);
                              }
                           }
                           // The first matching type wins, and the log is not written on success.
                           return type;  // success
                        } // using myDlg
                     }
                     else
                     {
                        searchLog.Add(string.Format("Type {0} has no default constructor.", type.Name));
                     }
                  }
               } // foreach type
            } // if dllname
         }  // foreach referenced assembly

         DumpLogToDesktop(searchLog);
         return null;   // no success
      }

      // called by Hyperapp upper level (Component Mgr) when Hyperapp shutdown
      public void Remove()
      {
      }

      #endregion

      /// <summary>
      /// Other command names fall through untouched; the return value is always the empty string.
      /// </summary>
      private object TheCmdHandler(CmdEventArgs evarg)
      {
         string cmdName = evarg.cmdName;
         if (!string.IsNullOrEmpty(cmdName) && (cmdName == migrationCmdName))
         {
            try
            {
               DoTheMigration(evarg);
            }
            catch (Exception e)
            {
               // to return the error, use ThrowCmdError.
               CmdHandler.ThrowCmdError(evarg, -1, "Error during container migration: " + e.Message);
            }
         }
         // return what you want get for parameter `cmdRetVal` of CpCmdSync, ST_CmdReload:
         return "";
      }

      /// <summary>
      /// Each command uses a new dialog instance, so no state carries over between migrations.
      /// </summary>
      private void DoTheMigration(CmdEventArgs evarg)
      {
         var constructor = mDlgType.GetConstructor(Type.EmptyTypes);
         using (var myDlg = constructor.Invoke(new object[] { }) as Form)
         {
            var seqText = evarg.cmdParamList[0].Value.ToString();
            var methodsPath = evarg.cmdParamList[1].Value.ToString();
            var dataPath = evarg.cmdParamList[2].Value.ToString();
            var containerPath = evarg.cmdParamList[3].Value.ToString();

            // The container must be absent or empty. For example, an existing folder holding one
            // file throws here, and the host sees "Error during container migration: Container
            // directory is not empty".
            if (System.IO.Directory.Exists(containerPath))
            {
               if (System.IO.Directory.GetFileSystemEntries(containerPath).Length != 0)
               {
                  throw new ArgumentException("Container directory is not empty");
               }
               // else: everything is OK
            }
            else
            {
               System.IO.Directory.CreateDirectory(containerPath);
            }

            // SetTextBox silently skips missing boxes; only the destination box is kept, for the
            // check after the run.
            SetTextBox(myDlg, "tbSequence", seqText);
            SetTextBox(myDlg, "tbMethod", methodsPath);
            SetTextBox(myDlg, "tbSource", dataPath);
            var destinationBox = SetTextBox(myDlg, "tbDestination", containerPath);

            // Without a start button the user runs the dialog by hand; otherwise the click handler
            // is invoked directly.
            var btStart = FindControl<Button>(myDlg, "btStart");

            if (btStart == null)
            {
               myDlg.ShowDialog();
            }
            else
            {
               // Calls the private handler with null sender and event args, so the dialog never
               // has to be shown.
               MethodInfo startButtonClick = myDlg.GetType().GetMethod("btStart_Click", BindingFlags.NonPublic | BindingFlags.Instance);
               if (startButtonClick != null)
               {
                  startButtonClick.Invoke(myDlg, new object[] {null, null});
               }
               else
               {
                  // If the handler is not found, the form is shown briefly so a simulated click
                  // can reach the button.
                  myDlg.Show();
                  btStart.PerformClick();
                  myDlg.Hide();
               }
            }

            // Text left in the destination box after the run counts as a failure; the result box
            // text is shown, then the dialog opens modally for the user.
            if ((destinationBox != null) && (!string.IsNullOrEmpty(destinationBox.Text)))
            {
               var errMsg = string.Format("Something went wrong during migration:\r\n\"{0}\"", GetErrMsg(myDlg));
               MessageBox.Show(errMsg, "Sequence Container Migration", MessageBoxButtons.OK, MessageBoxIcon.Warning);

               myDlg.ShowDialog();
            }
         } // using myDlg
      }

      /// <summary>
      /// Only the form's direct children are searched, not controls nested in panels or group
      /// boxes; a matching name of the wrong control type is skipped.
      /// </summary>
      static T FindControl<T>(Form dlg, string controlName) where T : Control
      {
         foreach (Control ctrl in dlg.Controls)
         {
            if (ctrl.Name == controlName)
            {
               var result = ctrl as T;
               if (result != null)
                  return result;
            }
         }
         return null;
      }

      static TextBox SetTextBox(Form dlg, string textBoxName, string contentText)
      {
         var tbox = FindControl<TextBox>(dlg, textBoxName);
         if (tbox != null)
         {
            tbox.Text = contentText;
            return tbox;
         }
         return null;
      } // SetTextBox

      /// <summary>
      /// Returns an empty string when the dialog has no result box.
      /// </summary>
      static string GetErrMsg(Form myDlg)
      {
         TextBox tbResult = FindControl<TextBox>(myDlg, "tbResult");
         return (tbResult!= null? tbResult.Text : "");
      }
   }

   #endregion
}
