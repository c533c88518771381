using System;
using Obvetor.DBAccess.Facade;

namespace Obvetor.ObraTix.Services.Facade
{
    /// <summary>
    /// Any service built through the factory: its database access, the factory that made it and
    /// the SQL parameter prefix (AbstractSystemService holds them).
    /// </summary>
    public interface IGenericSystemService<IServicesFactoryType> : ICloneable where IServicesFactoryType : ISharedServicesFactory
    {
        char SqlParamPrefix { get; set; }

        IGenericDBAccess DBAccess { get; set; }

        IServicesFactoryType ServicesFactory { get; set; }
    }

}
