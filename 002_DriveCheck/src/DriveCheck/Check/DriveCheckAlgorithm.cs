using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DriveCheck.Helper;
using log4net;
using Microsoft.Win32.SafeHandles;

namespace DriveCheck.Check
{
    internal class DriveCheckAlgorithm
    {
        public delegate void CheckFinishedEventHandler();
        public event NewLineReceivedEventHandler NewLineReceived;
        public event CheckFinishedEventHandler CheckFinished;
        public event CheckFinishedEventHandler Cancelled;

        #region Variables

        private Process scanProcess = null;
        private int progressAsPercent;
        private string phaseOfChkDsk;
        private int phaseOfChkDskNumber;
        private List<string> processOutput = new List<string>();
        private short exitCode;
        private bool scheduled;

        public DriveCheckEventArgs checkEventArgs;

        private object syncLock = new object();

        public string CurrentDrive
        {
            get { return checkEventArgs.Drive; }
        }
        public short ExitCode
        {
            get { return exitCode; }
            set { exitCode = value; }
        }
        public bool Scheduled
        {
            get { return scheduled; }
        }
        public string[] ProcessOutput
        {
            get { return processOutput.ToArray(); }
        }

        #endregion

        #region Constructor

        public DriveCheckAlgorithm()
        {
            Reset();
        }

        /// <summary>
        /// starts (performs) JkDefrag with the specified parameters
        /// this is performed after the command prompt return: "JkDefrag started."
        /// </summary>
        public void PerformCheck(DriveCheckEventArgs driveCheckArgs)
        {
            string workingDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            string jkDefragFile = Properties.Settings.Default.jkDefragLocation;
            string sensitivity;

            if (driveCheckArgs.Sensitivity <= 99)
            {
                sensitivity = string.Format("-m{0}", driveCheckArgs.Sensitivity);
            }
            else
            {
                sensitivity = "-x";
            }

            string argumements = "-ab -d -u -t" + Properties.Settings.Default.MaxThreadsRunning + " " + sensitivity + " " + driveCheckArgs.Drive;
            checkEventArgs = driveCheckArgs;

            ProcessStartInfo info = new ProcessStartInfo(jkDefragFile, argumements)
            {
                WorkingDirectory = workingDirectory,
                ErrorDialog = false,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };

            // start the process
            scanProcess = new Process();
            scanProcess.StartInfo = info;
            scanProcess.EnableRaisingEvents = true;
            scanProcess.OutputDataReceived += DataReceived;
            scanProcess.Exited += ProcessExited;

#if DEBUG
            Debug.WriteLine("{0} {1} {2}", info.WorkingDirectory, info.FileName, info.Arguments);
#endif

            scanProcess.Start();
            scanProcess.BeginOutputReadLine();
        }

        #endregion
        #region Functional Methods

        /// <summary>
        /// this method is exceuted, if there is 
        /// anything in the output stream of JKDefrag.
        /// </summary>
        private void DataReceived(object sender, DataReceivedEventArgs dataReceivedArgs)
        {
            lock (syncLock)
            {
                MatchLine(dataReceivedArgs.Data);
            }
        }

        /// <summary>
        /// match a line of JkDefrag
        /// </summary>
        /// <param name="outputLine">Single line of output generate by the scanProcess</param>
        private void MatchLine(string outputLine)
        {
            // if the defragmenter has started ...
            if (outputLine != null && outputLine.StartsWith("JkDefrag started"))
            {
                return;
            }

            // if it's an output line from JkDefrag or chkdsk ...
            processOutput.Add(outputLine);
            if (outputLine == null || outputLine.Length == 0)
            {
                return;
            }

            // wait for 0% from chkdsk
            // as they start from the beginning
            if (outputLine.StartsWith("Scanning by phase..."))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 1;
                progressAsPercent = 0;
            }
            // as they start from the beginning
            else if (outputLine.StartsWith("Stage 1: Examining basic file system structure ..."))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 1;
                progressAsPercent = 0;
            }
            // if this is progress information ... 
            // 10.0% (14.3Mb ca. 36173 seconds left) Phase 1 of 4
            else if (outputLine.EndsWith("Phase 1 of 5"))
            {
                phaseOfChkDsk = LocalizedMessages.DriveScan;
                phaseOfChkDskNumber = 1;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            else if (outputLine.EndsWith("Phase 1 of 4"))
            {
                phaseOfChkDsk = LocalizedMessages.DriveScan;
                phaseOfChkDskNumber = 1;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            // wait for 0% from chkdsk
            // as they start from the beginning
            else if (outputLine.StartsWith("Looking for duplicated clusters"))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 2;
                progressAsPercent = 0;
            }
            // if this is progress information ... 
            // 10.0% (14.3Mb ca. 36173 seconds left) Phase 2 of 4
            else if (outputLine.EndsWith("Phase 2 of 5"))
            {
                phaseOfChkDsk = LocalizedMessages.ClusterCheck;
                phaseOfChkDskNumber = 2;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            else if (outputLine.EndsWith("Phase 2 of 4"))
            {
                phaseOfChkDsk = LocalizedMessages.ClusterCheck;
                phaseOfChkDskNumber = 2;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            // wait for 0% from chkdsk
            // as they start from the beginning
            else if (outputLine.StartsWith("Looking for duplicated clusters"))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 3;
                progressAsPercent = 0;
            }
            // if this is progress information ... 
            // 10.0% (14.3Mb ca. 36173 seconds left) Phase 2 of 4
            else if (outputLine.EndsWith("Phase 3 of 5"))
            {
                phaseOfChkDsk = LocalizedMessages.ClusterCheck;
                phaseOfChkDskNumber = 3;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            else if (outputLine.EndsWith("Phase 3 of 4"))
            {
                phaseOfChkDsk = LocalizedMessages.ClusterCheck;
                phaseOfChkDskNumber = 3;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            // wait for 0% from chkdsk
            // as they start from the beginning
            else if (outputLine.StartsWith("Processing Extended Attributes"))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 4;
                progressAsPercent = 0;
            }
            // if this is progress information ... 
            // 10.0% (14.3Mb ca. 36173 seconds left) Phase 3 of 4
            else if (outputLine.EndsWith("Phase 4 of 5"))
            {
                phaseOfChkDsk = LocalizedMessages.ExtendedFileAttributes;
                phaseOfChkDskNumber = 4;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            else if (outputLine.EndsWith("Phase 4 of 4"))
            {
                phaseOfChkDsk = LocalizedMessages.ExtendedFileAttributes;
                phaseOfChkDskNumber = 4;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            // wait for 0% from chkdsk
            // as they start from the beginning
            else if (outputLine.StartsWith("Scanning volume for free space"))
            {
                phaseOfChkDsk = LocalizedMessages.NewPhase;
                phaseOfChkDskNumber = 5;
                progressAsPercent = 0;
            }
            // if this is progress information ... 
            else if (outputLine.EndsWith("Phase 5 of 5"))
            {
                phaseOfChkDsk = LocalizedMessages.FreeSpaceScan;
                phaseOfChkDskNumber = 5;
                progressAsPercent = int.Parse(outputLine.Substring(0, outputLine.IndexOf('.')));
            }
            //
            // Drive has been scheduled for a disk check on the next boot
            else if (outputLine.StartsWith("Drive has been scheduled for a disk check at next boot"))
            {
                scheduled = true;
            }
            else
                return;

            // report progress to registered event hanlder
            if (NewLineReceived != null)
            {
                NewLineReceived(new NewLineReceivedEventArgs(
                    outputLine, phaseOfChkDsk, progressAsPercent));
            }
        }

        /// <summary>
        /// kill the process by force and return the desired 
        /// value to the UI thread 
        /// </summary>
        public void KillProcess(bool dispose) {
            // a cancelled check reports Cancelled only, not CheckFinished
            scanProcess.Exited -= ProcessExited;
            scanProcess.Kill();
            scanProcess.WaitForExit();

            if(dispose){
                try{ // win 7 problem? 
                    scanProcess.Dispose();
                }
                catch(Exception e) {Console.WriteLine(e.ToString());}
                int phase;
                if (phaseOfChkDskNumber >= 1)
                    phase = phaseOfChkDskNumber - 1;
                else
                    phase = phaseOfChkDskNumber;
                SingletonStatusReport.ReportSpamPhaseOfChkdsk(checkEventArgs.driveInfo, phase);
            }

            // set process to null upon cancellation so that it's
            // not waited for until termination of the whole tool
            scanProcess = null;

            // inform UI of termination
            if (Cancelled != null)
                Cancelled();
        }            

        /// <summary>
        /// this method is executed as soon, as the process exits,
        /// i.e. all data is in the buffer
        /// it tells the main form, that the process has finished
        /// </summary>
        private void ProcessExited(object sender, EventArgs e)
        {
            // store exit code
            exitCode = (short)scanProcess.ExitCode;

            // destroy process
            scanProcess.Dispose();
            scanProcess = null;

            // update status report
            if (exitCode == 0)
            {
                // no errors found
                SingletonStatusReport.ReportSpamPhaseOfChkdsk(checkEventArgs.driveInfo, 5);
            }
            else
            {
                // errors found
                SingletonStatusReport.ReportSpamPhaseOfChkdsk(checkEventArgs.driveInfo, phaseOfChkDskNumber);
            }
            SingletonStatusReport.UpdatePipe((uint) exitCode);

            // inform UI of termination
            if (CheckFinished != null)
                CheckFinished();

            // reset all variables
            Reset();
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// set properties to the initial value
        /// </summary>
        private void Reset()
        {
            phaseOfChkDsk = LocalizedMessages.NewPhase;

            phaseOfChkDskNumber = -1;
            progressAsPercent = -1;
        }

        #endregion
    }
    public delegate void DriveCheckEventHandler(object sender, DriveCheckEventArgs e);
    public delegate void NewLineReceivedEventHandler(NewLineReceivedEventArgs args);
    public class NewLineReceivedEventArgs
    {
        private string newLine;
        private string phaseOfChkDsk;
        private int    progressAsPercent;

        public NewLineReceivedEventArgs(string newLine, string phaseOfChkDsk, int progressAsPercent)
        {
            this.newLine = newLine;
            this.phaseOfChkDsk = phaseOfChkDsk;
            this.progressAsPercent = progressAsPercent;
        }

        /// <summary>
        /// returns the phase of chkdsk that generated this new line
        /// </summary>
        public string PhaseOfChkDsk
        {
            get{ return phaseOfChkDsk;}
        }

        /// <summary>
        /// returns the progress of the current phase as integer
        /// </summary>
        public int ProgressAsPercent{
            get { return progressAsPercent; }
        }

        /// <summary>
        /// returns the newly received line of chkdsk
        /// </summary>
        public string NewLine
        {
            get { return newLine; }
        }
    }
}
