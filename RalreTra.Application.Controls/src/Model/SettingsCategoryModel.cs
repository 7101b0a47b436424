/*
 * Pairs a settings category name with a tab page name, both set only by the constructor.
 */
namespace RalreTra.Application.Controls.Model
{
    public class SettingsCategoryModel
    {
        public SettingsCategoryModel(string name, string tabPageName)
        {
            Name = name;
            TabPageName = tabPageName;
        }

        public string Name { get; private set; }
        public string TabPageName { get; private set; }
    }
}
