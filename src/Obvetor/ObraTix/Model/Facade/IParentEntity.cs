/*
 * Exposes an entity's Id together with a nullable ParentId that links it to a parent.
 */
namespace Obvetor.ObraTix.Model.Facade
{
    public interface IParentEntity
    {
        long Id { get; }
        long? ParentId { get; }
    }
}
