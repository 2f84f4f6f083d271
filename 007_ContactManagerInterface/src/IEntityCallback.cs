/*
 * Notifications sent back to a client when an entity is deleted, updated or created; each is
 * one-way, so the sender does not wait.
 */
using System;
using System.ServiceModel;

namespace ContactManager.Interface
{
    [ServiceContract()]
    public interface IEntityCallback
    {
        [OperationContract(IsOneWay = true)]
        void OnEntityDeleted(Guid id);

        [OperationContract(IsOneWay = true)]
        void OnEntityUpdated(EntityData entity);

        [OperationContract(IsOneWay = true)]
        void OnEntityCreated(EntityData entity);
    }
}
