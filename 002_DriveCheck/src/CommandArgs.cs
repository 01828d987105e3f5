/*
 * Bundles a command line with elevated and interactive flags; the constructor leaves interactive
 * false, so callers set it afterwards.
 */
using System;

public sealed class CommandArgs : System.EventArgs
{
    private String commandLine;

    public bool elevated;

    public bool interactive;

    public CommandArgs(String _commandLine, bool _elevated)
        : base()
    {
        //set the variables
        commandLine = _commandLine;
        elevated = _elevated;
    }

    public String GetCommandLine()
    {
        return commandLine;
    }
}
