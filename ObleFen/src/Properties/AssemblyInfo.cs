// log4net reads the program's log4net.config (copied beside every program) when Logger first asks for a logger.
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "log4net.config", Watch = true)]
