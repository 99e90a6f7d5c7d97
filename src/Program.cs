/*
 * Applies profiling options with query statistics sent to trace output, then runs two Person
 * queries, each in its own disposed context: a count, and a fetch of at most one person whose name
 * starts with P.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Van.Dralavio.Data.Console
{
    class Program
    {
        static void Main(string[] args)
        {
            var po = new ProfilingOptions();
            po.IncludeQueryStatistics = true;
            po.ProfilingOutput = ProfilingOutput.Trace;
            // Runs before either context exists, so both queries come after the options are
            // applied.
            ProxyGenerator.Init(po);
     		
			Debug.WriteLine("Test Count method");
           
            using (var context = new DemoDataEntities())
            {
                var count = context.Person.Count();
            }

            Debug.WriteLine("Test Where Take(1)");
            using (var context = new DemoDataEntities())
            {
                List<Person> p = context.Person
                    .Where(x => x.Name.StartsWith("P"))
                    .Take(1)
                    .ToList();                                          
            }
        }
    }
}
