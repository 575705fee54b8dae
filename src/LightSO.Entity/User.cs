/*
 * Holds one user record; the repository fills Id by reflection when adding.
 */
namespace LightSO.Entity
{
    public class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public System.DateTime CreateOn { get; set; }
    }
}
