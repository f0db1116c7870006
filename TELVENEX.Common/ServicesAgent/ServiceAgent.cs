using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace TELVENEX.ServicesAgent
{
    /// <summary>
    /// Runs the service functions in this process: Init registers every public method of the BLL
    /// classes of the TELVENEX.Service assembly under its own name, and InvokeServiceFunction calls
    /// the one of that name with the arguments given.
    /// </summary>
    public class ServiceAgent
    {
        private static readonly object sync = new object();
        private static Dictionary<string, MethodInfo> functions;
        private static Dictionary<string, string> ambiguous;

        public static void Init()
        {
            Init(Assembly.Load("TELVENEX.Service"));
        }

        public static void Init(Assembly service)
        {
            Dictionary<string, MethodInfo> found = new Dictionary<string, MethodInfo>();
            Dictionary<string, string> twice = new Dictionary<string, string>();
            foreach (Type type in service.GetTypes().Where(t => t.IsClass && t.IsPublic && !t.IsAbstract && !t.ContainsGenericParameters && t.Namespace != null && t.Namespace.Contains(".BLL")))
            {
                foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
                {
                    if (m.IsSpecialName || m.ContainsGenericParameters) continue;
                    // A name two classes declare stays registered as ambiguous: calling it is an error.
                    MethodInfo first;
                    if (found.TryGetValue(m.Name, out first)) twice[m.Name] = first.DeclaringType.FullName + ", " + type.FullName;
                    else found.Add(m.Name, m);
                }
            }
            lock (sync) { functions = found; ambiguous = twice; }
        }

        /// <summary>
        /// The service functions the print controllers name through ServiceAgent.PrintService; a
        /// member's name is the function's name.
        /// </summary>
        public enum PrintService
        {
            GetPrintStorageBin,
            GetAutoPrintStorageBinBarc,
            GetPrintCpackMat,
            GetAsnInfo,
            GetCpackPlace,
            CreateCpackFormMat,
            BindDemandWithCpackform,
            GetCpackList
        }

        /// <summary>
        /// The service functions the C-pack print controller names through ServiceAgent.BusService;
        /// a member's name is the function's name.
        /// </summary>
        public enum BusService
        {
            GetDTB,
            AWMSTEST,
            AutoPrintDTB
        }

        /// <summary>Calls the function named by a service enum member (DictService.CorpGet is CorpGet).</summary>
        public T InvokeServiceFunction<T>(Enum function, params object[] args)
        {
            return InvokeServiceFunction<T>(function.ToString(), args);
        }

        /// <summary>
        /// Calls the function of that name. A name that is a number is the DictService member of
        /// that number, as ((int)DictService.X).ToString() sends it.
        /// </summary>
        public T InvokeServiceFunction<T>(string functionName, params object[] args)
        {
            MethodInfo m;
            int number;
            if (functionName != null && int.TryParse(functionName, out number) && Enum.IsDefined(typeof(DictService), number))
                functionName = ((DictService)number).ToString();
            if (functions == null) throw new InvalidOperationException("ServiceAgent.Init has not run.");
            if (ambiguous.ContainsKey(functionName)) throw new InvalidOperationException("Service function registered twice: " + functionName + " (" + ambiguous[functionName] + ")");
            if (!functions.TryGetValue(functionName, out m)) throw new MissingMethodException("Service function not registered: " + functionName);
            object target = m.IsStatic ? null : Activator.CreateInstance(m.DeclaringType);
            object result;
            try
            {
                result = m.Invoke(target, args ?? new object[] { null });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException("Service function " + functionName + " does not take these arguments.", ex);
            }
            catch (TargetParameterCountException ex)
            {
                throw new ArgumentException("Service function " + functionName + " does not take " + (args == null ? 1 : args.Length) + " arguments.", ex);
            }
            // A result of another type than the caller's of the same shape (the web's own model) crosses as JSON, as over the wire.
            if (result != null && !(result is T)) return QMFrameWork.Common.Serialization.JsonConvertHelper.GetDeserialize<T>(QMFrameWork.Common.Serialization.JsonConvertHelper.GetSerializes(result));
            return (T)result;
        }

        /// <summary>Ends the service session; in-process calls hold nothing to release.</summary>
        public void AbortService()
        {
        }
    }
}
