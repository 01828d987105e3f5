// The program's log (also where the bug reporter records its reports) is set up from log4net.config beside the program.
[assembly: log4net.Config.XmlConfigurator( ConfigFile = "log4net.config" )]
