// Stand-in for the host's service container and resource repository (DependencyInjectionMainContainer, BL.RFHooksInterfaces, BL.Constructor.Attribute, Pritatro.CommonCPS.Server.ResourceRepository): resource files read from a folder beside the program.
// The host's default voice prompts (Resources/DataModelSettings/Literal/zoneone.mva, channelone.mva) are shipped as blank placeholder files, not audio.
using System;
using System.Collections.Generic;
using System.IO;

namespace BL.Constructor.Attribute
{
    /// <summary>The kind of data-model package resources come from.</summary>
    public enum PACType
    {
        Literal
    }

    /// <summary>Where a package's data-model settings lie among the resources.</summary>
    public class Utility
    {
        public Utility(PACType pacType, BL.RFHooksInterfaces.IRFHandlerFactory factory)
        {
            DataModelSettingsResPrefix = "DataModelSettings/" + pacType + "/";
        }

        public string DataModelSettingsResPrefix { get; }
    }
}

namespace Pritatro.CommonCPS.Server.ResourceRepository
{
    public partial interface IRepositoryManager
    {
        /// <summary>The named resource; throws FileNotFoundException when there is none.</summary>
        StreamReader GetResourceStream(string name);
    }

    /// <summary>Resources are files under "Resources" beside the program, named by their resource name.</summary>
    public class RepositoryManager : IRepositoryManager
    {
        public StreamReader GetResourceStream(string name) => new StreamReader(Path.Combine(AppContext.BaseDirectory, "Resources", name));
    }
}

namespace BL.RFHooksInterfaces
{
    using BL.Constructor.Attribute;
    using Pritatro.CommonCPS.Server.ResourceRepository;

    public partial interface IRFHandlerFactory
    {
        IRepositoryManager GetRepositoryManager(PACType pacType);
    }

    public class RFHandlerFactory : IRFHandlerFactory
    {
        public IRepositoryManager GetRepositoryManager(PACType pacType) => new RepositoryManager();
    }
}

namespace DependencyInjectionMainContainer
{
    using BL.RFHooksInterfaces;

    /// <summary>The host's services by the interface they are asked for.</summary>
    public static partial class MainDependencyInjectionContainer
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>
        {
            { typeof(IRFHandlerFactory), new RFHandlerFactory() },
        };

        public static T GetInstance<T>() => (T)services[typeof(T)];
    }
}
