using Kingdee.BOS;
using System;
using System.Collections.Concurrent;

namespace Kingdee.K3.BD.BarCode.Contracts
{
    /// <summary>
    /// Hands out the barcode application services. The application server registers each service
    /// when it starts; every GetService call creates a new instance, which CloseService releases.
    /// </summary>
    public static class ServiceFactory
    {
        private static readonly ConcurrentDictionary<Type, Func<Context, object>> creators = new ConcurrentDictionary<Type, Func<Context, object>>();

        /// <summary>
        /// 注册服务：create 为 serviceType 接口创建一个服务实例
        /// </summary>
        public static void RegisterService(Type serviceType, Func<Context, object> create)
        {
            creators[serviceType] = create;
        }

        /// <summary>
        /// 获取服务：接口 T 注册的服务的新实例
        /// </summary>
        public static T GetService<T>(Context ctx)
        {
            return (T)creators[typeof(T)](ctx);
        }

        /// <summary>
        /// 关闭服务
        /// </summary>
        public static void CloseService(object service)
        {
            IDisposable disposable = service as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
