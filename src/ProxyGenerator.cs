/*
 * Registers an Entity Framework command interceptor that writes each command's SQL text, and
 * optionally its elapsed time, to Trace. Init stores the options in a static field that the
 * interceptor reads on every call, so later changes to them take effect at once. The interceptor
 * is a RealProxy over IDbCommandInterceptor, so every interface call lands in Invoke.
 */
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Van.Dralavio.Data.Console
{
    public enum ProfilingOutput
    {
        Trace
    }

    public class ProfilingOptions
    {
        public bool IncludeQueryStatistics { get; set; }
        public ProfilingOutput ProfilingOutput { get; set; }
    }

    public static class ProxyGenerator
    {
        internal static ProfilingOptions Options;

        public static void Init(ProfilingOptions options)
        {
            Options = options;
            DbInterception.Add((IDbCommandInterceptor)new CommandProfiler().GetTransparentProxy());
        }

        class CommandProfiler : RealProxy
        {
            /// <summary>
            /// A single stopwatch is shared by all calls: each Executing call restarts it, and the
            /// next call of any other name reads it.
            /// </summary>
            readonly Stopwatch watch = new Stopwatch();

            public CommandProfiler() : base(typeof(IDbCommandInterceptor))
            {
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                if (call.MethodName.EndsWith("Executing"))
                {
                    watch.Restart();
                }
                else
                {
                    // Any method not ending in Executing is treated as a finished command; Args[0]
                    // is the DbCommand, since every IDbCommandInterceptor method takes it first.
                    Trace.WriteLine(((DbCommand)call.Args[0]).CommandText);
                    if (Options.IncludeQueryStatistics)
                    {
                        Trace.WriteLine(watch.ElapsedMilliseconds + " ms");
                    }
                }
                // A null return value with no out arguments fits the interface's void methods, so
                // the command and its result are left untouched.
                return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
