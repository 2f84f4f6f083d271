/*
 * Kinds of entity, where Unknown is zero and so the default for an unset value.
 */
namespace ContactManager.Interface
{
    public enum EntityType
    {
        Unknown = 0,
        Contact,
        Country,
    }
}
