using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TeldeNo.Core
{
    public static class ExceptionLogger
    {
        private static int count;
        public static int Count
        {
            get { return count; }
            set { count = value; }
        }

       private static bool _Enabled = false;
       public static bool Enabled
       {
           get
           {
               return _Enabled;
           }
           set
           {
               _Enabled = value;
               // Each enable adds another pair of handlers, so enabling twice logs each exception
               // twice.
               if (Enabled) // register event handlers
               {
                   // delete the old one
                   try
                   {
                       // Clears the log from an earlier session; a missing or locked file is
                       // ignored.
                       File.Delete("pcmm2009.error.log");
                   }
                   catch { }

                   Count = 0;

                   Application.ThreadException +=
                       new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);
                   AppDomain.CurrentDomain.UnhandledException +=
                       new UnhandledExceptionEventHandler(UnhandledExceptionHandler);
               }
               else // unregister the previously registered event handlers
               {
                   // New delegates to the same static methods compare equal, so this removal does
                   // remove the earlier subscriptions.
                   Application.ThreadException -=
                       new System.Threading.ThreadExceptionEventHandler(ThreadExceptionHandler);
                   AppDomain.CurrentDomain.UnhandledException -=
                       new UnhandledExceptionEventHandler(UnhandledExceptionHandler);
               }
           }
       }

       /// <summary>
       /// Handles unhandled non main thread exceptions
       /// </summary>
       /// <param name="sender">Event generator</param>
       /// <param name="e">Event data</param>
       private static void UnhandledExceptionHandler(
           object sender,
           UnhandledExceptionEventArgs e
       )
       {
           // The cast throws if a non-Exception object was thrown, for example from code in
           // another .NET language.
           LogExceptionDetail((System.Exception)e.ExceptionObject);
       }

       /// <summary>
       /// Handles unhandled main thread exceptions
       /// </summary>
       /// <param name="sender">Event generator</param>
       /// <param name="e">Event data</param>
       public static void ThreadExceptionHandler(
           object sender,
           System.Threading.ThreadExceptionEventArgs e
       )
       {
           LogExceptionDetail(e.Exception);
       }

       /// <summary>
       /// Takes the exception and formats the method stack trace and saving as a log file
       /// </summary>
       /// <param name="ex">The exception that was thrown</param>
       public static string LogExceptionDetail(Exception ex)
       {
           // Counts calls since the last enable; the file only ever holds the most recent
           // exception.
           Count++;

           // exception details
           string log = "";

           log += "An unhandled exception occurred at " + DateTime.Now +
               Environment.NewLine;
           log += "Exception Type: " + ex.GetType() +
               Environment.NewLine + Environment.NewLine;

           // get exception details including the inner exceptions
           while (ex != null)
           {
               // get method details in stack trace
               StackTrace st = new StackTrace(ex);
               // Frames come from the exception's own trace, so LINE and COL are 0 when no symbol
               // file is present.
               for (int frame = 0; frame < st.FrameCount; frame++)
               {
                   // get each method
                   StackFrame sf = st.GetFrame(frame);
                   MethodBase mb = sf.GetMethod();
                   // Mono's wrapper frames carry no method, and there is nothing of them to log.
                   if (mb == null)
                       continue;
                   // format the method into the same syntax of a method declaration
                   string method = "";
                   if (mb.IsPublic)
                       method += "public ";
                   if (mb.IsPrivate)
                       method += "private ";
                   if (mb.IsStatic)
                       method += "static ";
                   if (mb.IsVirtual)
                       method += "virtual ";
                   if (mb.IsAbstract)
                       method += "abstract ";
                   // For constructors the declaring type is left out, so they show as
                   // ".ctor(...)".
                   if (!mb.IsConstructor)
                       method += FormatType(mb.ReflectedType.ToString()) + " ";
                   method += mb.Name + "(";

                   ParameterInfo[] Params = mb.GetParameters();
                   for (int i = 0; i < Params.Length; i++)
                   {
                       if (Params[i].IsOut)
                           method += "out ";
                       // A by-ref type that is not out is a ref parameter.
                       else if (Params[i].ParameterType.IsByRef)
                           method += "ref ";
                       method += FormatType(Params[i].ParameterType.ToString()) + " ";
                       method += Params[i].Name;

                       if (i < Params.Length - 1)
                           method += ", ";
                   }

                   method += ")";

                   // add the detail to the log
                   log += "ASSEMBLY: " + mb.Module.Assembly.FullName + Environment.NewLine;
                   log += "LINE:     " + sf.GetFileLineNumber() + Environment.NewLine;
                   log += "COL:      " + sf.GetFileColumnNumber() + Environment.NewLine;
                   log += "METHOD:   " + method + Environment.NewLine + Environment.NewLine;
               }

               // get the next exception
               ex = ex.InnerException;
           }

           // write it to the file
           StreamWriter w = File.CreateText("pcmm2009.error.log");
           w.Write(log + Environment.NewLine + Environment.NewLine);
           w.Close();

           // return the exception
           return log;
       }

       /// <summary>
       /// Formats the class name to a suitably formatted string
       /// </summary>
       /// <param name="TypeName">The type name to format</param>
       /// <returns>The class name of the type as a formatted string</returns>
       private static string FormatType(string TypeName)
       {
           // Keeps the text after the last dot ahead of the type arguments:
           // "System.Collections.Generic.List`1[System.String]" gives "List`1[System.String]". A
           // name with no dot there is returned unchanged.
           string output = "";

           if (Regex.IsMatch(TypeName, @"^[^\[]*\.(.+)"))
               output = Regex.Match(TypeName, @"^[^\[]*\.(.+)").Groups[1].Value;
           else
               output = TypeName;

           return output;
       }
    }
}
