/*
 * Writes each message to the Android log under a fixed tag, prefixed with the name of the type it
 * logs for. When LogToConsole is set, it also echoes the message to the console with the time,
 * level and tag. Trace messages go to the debug level.
 */
using System;
using Telvenor.Core.Logging;

namespace labGate_mobile.Android.Resources.Logging{
	public class AndroidLogger : ILogger{
		private Type LoggingFor;
		private string Tag;
		public bool LogToConsole{ get; set; }

		public AndroidLogger(string tag, Type loggingFor){
			this.LoggingFor = loggingFor;
			this.Tag = tag;
		}

		public void Debug(string message){
			global::Android.Util.Log.Debug(Tag, BuildPreMessage() + message);
			DoLogConsole("DEBUG", message);
		}

		public void Error(string message){
			global::Android.Util.Log.Error(Tag, BuildPreMessage() + message);
			DoLogConsole("ERROR", message);
		}

		public void Info(string message){
			global::Android.Util.Log.Info(Tag, BuildPreMessage() + message);
			DoLogConsole("INFO", message);
		}

		public void Trace(string message){
			global::Android.Util.Log.Debug(Tag, BuildPreMessage() + message);
			DoLogConsole("TRACE", message);
		}

		public void Warn(string message){
			global::Android.Util.Log.Warn(Tag, BuildPreMessage() + message);
			DoLogConsole("WARN", message);
		}

		/// <summary>
		/// The console line reads time, level, tag, type name and message, separated by spaces.
		/// </summary>
		private void DoLogConsole(string level, string message){
			if(LogToConsole){
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append(DateTime.Now.ToLongTimeString());
				sb.Append(" ");
				sb.Append(level);
				sb.Append(" ");
				sb.Append(this.Tag);
				sb.Append(" ");
				sb.Append(BuildPreMessage());
				sb.Append(message);
				Console.WriteLine(sb.ToString());
			}
		}

		private string BuildPreMessage(){
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append(LoggingFor.Name + " ");
			return sb.ToString();
		}

	}
}
