/*
 * Tells the repository's Save whether to assign a fresh Id or replace matching items.
 */
namespace LightSO.Entity.Enums
{
    public enum SaveMode { Added, Modified }
}
