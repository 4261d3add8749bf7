using System;
using Telvenor.Core.Logging;
using System.Collections.Generic;

namespace labGate_mobile.Android.Resources.Logging{

	/// <summary>
	/// Hands out one AndroidLogger per type and keeps the console switch the same on all of them.
	/// </summary>
	public class AndroidLoggingWrapper : ILoggerWrapper{
		public string Tag{ get; private set; }
		private bool _logToConsole = false;

		public bool LogToConsole{
			get{
				return _logToConsole;
			}set{
				_logToConsole = value;
				// Loggers created earlier are updated here, so flipping the switch takes effect
				// for every type already handed out.
				lock(loggers){
					foreach(AndroidLogger logger in loggers.Values){
						logger.LogToConsole = _logToConsole;
					}
				}
			}
		}

		private Dictionary<string, AndroidLogger> loggers = new Dictionary<string, AndroidLogger>();

		public AndroidLoggingWrapper(string tag){
			this.Tag = tag;
		}

		public ILogger GetLogger(Type type){
			// The key is the tag plus the type's full name, so asking twice for the same type
			// returns the same logger instance. Loggers resolve their target on first use after Init, from any thread, hence the lock.
			lock(loggers){
				if(!loggers.ContainsKey(this.Tag + "." + type)){
					AndroidLogger newLogger = new AndroidLogger(this.Tag, type);
					newLogger.LogToConsole = _logToConsole;
					loggers.Add(this.Tag + "." + type, newLogger);
				}
				return loggers[this.Tag + "." + type];
			}
		}
	}
}
