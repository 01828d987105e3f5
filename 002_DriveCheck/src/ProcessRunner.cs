/*
 * Launches consolefilemonitor.exe from the system directory with redirected input and output, and
 * turns its output into a progress value from 0 to 100. Start resets state, wires the output and
 * exit callbacks, then starts the process; each output line is stored and parsed under syncRoot
 * before the progress handler is called. On exit the exit code is kept, 100 is reported and the
 * finished handler runs, while Stop kills the process and may call the cancelled handler. Progress
 * and finished handlers must be added before Start, because they are called without a null check.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>Runs a console process and reports its progress.</summary>
internal sealed class ProcessRunner
{
	/// <summary>The process.</summary>
	private Process proc;

	private int progress;

	private String currentStep;

	/// <summary>
	/// Number of classifier lines seen so far; it selects which third of the bar the current
	/// percent fills.
	/// </summary>
	private int stepCount;

	private System.Collections.Generic.List<String> outputLines;

	private short exitCode;

	private bool commandSent;

	public CommandArgs runArgs;

	/// <summary>The progress event.</summary>
	private StatusChangedHandler progressHandler;

	/// <summary>The finished event.</summary>
	private StepHandler finishedHandler;

	/// <summary>The cancelled event.</summary>
	private StepHandler cancelledHandler;

	/// <summary>The syncer.</summary>
	private Object syncRoot = new object();

	/// <summary>Initializes a new instance of the ProcessRunner class.</summary>
	public ProcessRunner()
	{
		progress = 0;
		outputLines = new System.Collections.Generic.List<String>();
	}


	/// <summary>Adds a progress handler.</summary>
	/// <param name="handler"></param>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddProgressHandler(StatusChangedHandler handler)
	{
		progressHandler += handler;
	}


	/// <summary>Removes a progress handler.</summary>
	/// <param name="handler"></param>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveProgressHandler(StatusChangedHandler handler)
	{
		progressHandler -= handler;
	}


	/// <summary>
	/// Synchronized locks on this instance, so handler lists change one caller at a time.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddFinishedHandler(StepHandler handler)
	{
		finishedHandler += handler;
	}


	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveFinishedHandler(StepHandler handler)
	{
		finishedHandler -= handler;
	}


	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddCancelledHandler(StepHandler handler)
	{
		cancelledHandler += handler;
	}


	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveCancelledHandler(StepHandler handler)
	{
		cancelledHandler -= handler;
	}


	/// <summary>The command line arguments.</summary>
	public String GetCommandArguments()
	{
		return runArgs.GetCommandLine();
	}


	/// <summary>Programs the exit code.</summary>
	public short GetExitCode()
	{
		return exitCode;
	}


	public void SetExitCode(short code)
	{
		exitCode = code;
	}


	/// <summary>Flags if the additional command has been sent.</summary>
	public bool IsCommandSent()
	{
		return commandSent;
	}


	/// <summary>Gets a copy of the collected output lines.</summary>
	public String[] GetOutputLines()
	{
		String[] list = new String[outputLines.Count];
		outputLines.CopyTo(list);
		return list;
	}


	/// <summary>Starts the process with the specified arguments.</summary>
	/// <param name="args">The arguments.</param>
	public void Start(CommandArgs args)
	{
		Reset();
		// Assigned after Reset, which clears runArgs, so the new arguments survive.
		runArgs = args;
		// init the process
		proc = new System.Diagnostics.Process();
		proc.StartInfo.UseShellExecute = false;
		proc.StartInfo.RedirectStandardOutput = true;
		proc.StartInfo.RedirectStandardInput = true;
		proc.StartInfo.CreateNoWindow = true;
		proc.EnableRaisingEvents = true;
		proc.StartInfo.Arguments = args.GetCommandLine();
		if (args.elevated)
		{
			proc.StartInfo.Arguments += " -RETINACHECK";
		}
		proc.StartInfo.FileName = Environment.SystemDirectory + System.IO.Path.DirectorySeparatorChar + "consolefilemonitor.exe";
		// Output is decoded as code page 850, then each line goes through
		// CodePageConverter.ConvertFromOemCodePage.
		proc.StartInfo.StandardOutputEncoding = Encoding.GetEncoding(850);
		proc.OutputDataReceived += (sender, e) =>
		{
			String line = CodePageConverter.ConvertFromOemCodePage(e.Data);
			lock (syncRoot)
			{
				// add the line
				outputLines.Add(line);
				ParseProgress(line);
				progressHandler(new LabelInfo(line, currentStep, progress));
			}
		};
		proc.Exited += (sender, e) =>
		{
			try
			{
				// WaitForExit lets the asynchronous output reading drain, so no late line follows
				// the final 100 report; errors here are ignored.
				proc.WaitForExit();
			}
			catch
			{
			}
			SetExitCode((short)proc.ExitCode);
			progress = 100;
			progressHandler(new LabelInfo(String.Empty, String.Empty, progress));
			finishedHandler();
		};
		// start the process
		proc.Start();
		// call the async read function on the process output
		proc.BeginOutputReadLine();
		// Non-interactive runs get "pause" and commandSent stays false; interactive elevated runs
		// get "pause" and set commandSent; interactive unelevated runs get nothing.
		if (!args.interactive)
		{
			proc.StandardInput.WriteLine("pause");
			return;
		}
		if (args.elevated && args.interactive)
		{
			proc.StandardInput.WriteLine("pause");
			commandSent = true;
		}
	}


	private void ParseProgress(String s)
	{
		// look for progress
		Regex stepRegex = new Regex(@"Running Classifier \d*/\d* "".*""");
		Match stepMatch;
		try
		{
			stepMatch = stepRegex.Match(s);
		}
		catch (ArgumentNullException)
		{
			// Regex.Match throws on a null line, so such a line leaves step and progress
			// unchanged.
			return;
		}
		// if there was progress indication - get it out
		if (stepMatch.Success)
		{
			currentStep = stepMatch.Value;
			stepCount = stepCount + 1;
		}
		// look again for the percent indication
		Regex percentRegex = new Regex(@"\d*% ");
		Match percentMatch = percentRegex.Match(s);
		// if there was progress - get it out
		if (percentMatch.Success)
		{
			int stepPercent = 0;
			try
			{
				// Zero digits can match, e.g. "% " trims to "" and Parse throws; the catch leaves
				// 0, which the range check then ignores.
				stepPercent = Int32.Parse(percentMatch.Value.TrimEnd('%', ' '));
			}
			catch (Exception)
			{
			}
			// if the percentages are ok
			if (stepPercent > 0 && stepPercent <= 100)
			{
				// if the current val is larger than the past value
				if (100 / 3 * (stepCount - 1) + stepPercent / 3 > progress)
				{
					// Each step fills a third of 33 points, and the value only rises: step 2 at
					// 60% gives 33 + 20 = 53. Before any step line, stepCount 0 gives at most -33
					// + 33 = 0.
					progress = 100 / 3 * (stepCount - 1) + stepPercent / 3;
				}
			}
		}
	}


	/// <summary>Kills the process.</summary>
	/// <param name="silent">true to suppress the cancelled event.</param>
	public void Stop(bool silent)
	{
		try
		{
			// The bare catch also swallows failures when the process has already exited or was
			// never started.
			proc.Kill();
		}
		catch
		{
		}
		if (!silent)
		{
			// Needs a cancelled handler here; a killed process also raises Exited, so the finished
			// handler can run afterwards too.
			cancelledHandler();
		}
	}


	/// <summary>Resets this instance.</summary>
	private void Reset()
	{
		// reset all the variables
		progress = 0;
		currentStep = null;
		stepCount = 0;
		outputLines.Clear();
		commandSent = false;
		runArgs = null;
	}


	/// <summary>The step event.</summary>
	public delegate void StepHandler();
}
