// Stand-in for the ERP platform's application server, which hosts the barcode application
// services and works against its database. Those services are not rebuilt here: this one proxy
// serves every service interface of the library's Contracts namespace. It records each call,
// answers with what its caller arranged for that method (else the default of the return type),
// and records that it was closed. It holds no logic of the services themselves.
using Kingdee.K3.BD.BarCode.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace AppServer
{
    /// <summary>
    /// One call that a stand-in service received: the interface, the method and the arguments as
    /// received, and the service instance that took it.
    /// </summary>
    public record ServiceCall(Type Interface, string Method, object[] Args, ServiceStandIn Service);

    public class ServiceStandIn : DispatchProxy, IDisposable
    {
        private static readonly Dictionary<(Type, string), Func<object[], object>> answers = new Dictionary<(Type, string), Func<object[], object>>();

        /// <summary>
        /// Every call received since the last Reset, in order.
        /// </summary>
        public static readonly List<ServiceCall> Calls = new List<ServiceCall>();

        /// <summary>
        /// True once ServiceFactory.CloseService has released this instance.
        /// </summary>
        public bool Closed { get; private set; }

        /// <summary>
        /// Registers the stand-in with ServiceFactory for each service interface of the library, so
        /// that GetService hands out a new stand-in instance per call.
        /// </summary>
        public static void Start()
        {
            Type factory = typeof(ServiceFactory);
            foreach (Type serviceType in factory.Assembly.GetTypes().Where(t => t.IsInterface && t.Namespace == factory.Namespace))
            {
                ServiceFactory.RegisterService(serviceType, ctx => Create(serviceType, typeof(ServiceStandIn)));
            }
        }

        /// <summary>
        /// Arranges the answer of method of TService: the delegate gets the arguments, returns the
        /// result, and may set ref and out arguments in the array or throw.
        /// </summary>
        public static void Answer<TService>(string method, Func<object[], object> answer)
        {
            answers[(typeof(TService), method)] = answer;
        }

        /// <summary>
        /// Clears the recorded calls and the arranged answers.
        /// </summary>
        public static void Reset()
        {
            Calls.Clear();
            answers.Clear();
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            Calls.Add(new ServiceCall(targetMethod.DeclaringType, targetMethod.Name, (object[])args.Clone(), this));
            ParameterInfo[] parameters = targetMethod.GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                // An out argument arrives empty; it leaves with the default of its type.
                if (parameters[i].IsOut && args[i] == null)
                {
                    args[i] = DefaultOf(parameters[i].ParameterType.GetElementType());
                }
            }
            Func<object[], object> answer;
            if (answers.TryGetValue((targetMethod.DeclaringType, targetMethod.Name), out answer))
            {
                return answer(args);
            }
            return DefaultOf(targetMethod.ReturnType);
        }

        private static object DefaultOf(Type type)
        {
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        public void Dispose()
        {
            Closed = true;
        }
    }
}
