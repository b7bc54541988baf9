// Stand-in for the host's RF handler factory (BL.RFHooksInterfaces) and its dependency-injection container (DependencyInjection).
using System;
using System.Collections.Generic;
using BL.RFHooksInterfaces;

namespace BL.RFHooksInterfaces
{
    /// <summary>The host's factory of RF handlers, through which the ASK accessor reaches the radio.</summary>
    public partial interface IRFHandlerFactory
    {
    }

    /// <summary>The stand-in's factory; the stand-in's accessor needs no handler from it.</summary>
    internal sealed class RFHandlerFactory : IRFHandlerFactory
    {
    }
}

namespace DependencyInjection
{
    public static partial class DependencyInjectionMainContainer
    {
        public static Container MainDependencyInjectionContainer { get; } = new Container();

        /// <summary>The services the host registers, one instance per interface.</summary>
        public sealed class Container
        {
            private readonly Dictionary<Type, object> instances = new Dictionary<Type, object>
            {
                [typeof(IRFHandlerFactory)] = new RFHandlerFactory(),
            };

            /// <summary>The registered instance, null when none is.</summary>
            public T GetInstance<T>() where T : class
            {
                return instances.TryGetValue(typeof(T), out object instance) ? (T)instance : null;
            }
        }
    }
}
