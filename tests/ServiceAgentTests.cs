/*
 * Checks that ServiceAgent finds a function by its exact name among the assemblies given to Init:
 * a name defined twice fails with InvalidOperationException, and a name never defined fails with
 * MissingMethodException.
 */
using System;
using TELVENEX.ServicesAgent;
using Xunit;

namespace TELVENEX.Tests.BLL
{
    /// <summary>
    /// These two classes both define Twice(int), which gives the ambiguous case.
    /// </summary>
    public class FirstBLL { public int Twice(int x) { return 2 * x; } }
    public class SecondBLL { public int Twice(int x) { return x + x; } }
}

namespace TELVENEX.Tests
{
    /// <summary>The in-process service calls: a function is found by its exact name, once.</summary>
    public class ServiceAgentTests
    {
        [Fact]
        public void Service_functions_are_registered_once_and_called_by_name()
        {
            ServiceAgent.Init(typeof(ServiceAgentTests).Assembly);
            InvalidOperationException twice = Assert.Throws<InvalidOperationException>(() => new ServiceAgent().InvokeServiceFunction<int>("Twice", 2));
            Assert.Contains("Twice", twice.Message);

            // Init is called again with a different assembly before the missing-name case.
            ServiceAgent.Init(typeof(TELVENEX.PLP.BLL.Example.UserManageBLL1).Assembly);
            MissingMethodException missing = Assert.Throws<MissingMethodException>(() => new ServiceAgent().InvokeServiceFunction<object>("NoSuchFunction"));
            Assert.Contains("NoSuchFunction", missing.Message);
        }
    }
}
