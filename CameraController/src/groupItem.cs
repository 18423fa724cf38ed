/*
 * Holds a group name, and ToString shortens it for display in the same way as deviceItem does.
 */
namespace CameraController
{
    public class groupItem
    {
        public groupItem(string groupName)
        {
            GroupName = groupName;
        }
        public string GroupName { get; set; }
        public override string ToString()
        {
            // A 16-character name shows as its first 14 characters followed by "..."; a name of 14
            // characters or fewer is shown in full.
            if (GroupName.Length > 14)
            {
                string GroupName_Shortened = GroupName.Substring(0, 14) + "...";
                return GroupName_Shortened;
            }
            else
                return GroupName;
        }
    }
}
