using System.Collections.Generic;
using System.IO;
using System.Linq;
using SPAInternal;
using SPAInternal.Objects;
using Xunit;

namespace Tests
{
    public class InternalStoreTests
    {
        [Fact]
        public void CriteriaCategoriesGainThe14PointCategoryAndReadBack()
        {
            Globals.AppDataFolder = Path.Combine(Path.GetTempPath(), "spa-internal-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Globals.AppDataFolder + "\\" + Globals.ApplicationTitle);
            string saved = Path.Combine(Globals.AppDataFolder + "\\" + Globals.ApplicationTitle, "CriteriaCategories.xml");

            Assert.True(CriteriaCategoryManager.Ensure14PtCategoryExists(Path.Combine(Globals.AppDataFolder, "none.xml")));

            Assert.True(File.Exists(saved));
            CriteriaCategoryManager.LoadFrom(saved);
            CriteriaCategory category = CriteriaCategoryManager.Categories.Single();
            Assert.Equal("14 Point Assessment", category.CategoryName);
            Assert.Equal(15, category.CriteriaItems.Count);
            // Present already: nothing is added a second time.
            Assert.True(CriteriaCategoryManager.Ensure14PtCategoryExists(saved));
            Assert.Single(CriteriaCategoryManager.Categories);
        }

        [Fact]
        public void GaspReportItemsSaveAndLoad()
        {
            string file = Path.Combine(Path.GetTempPath(), "gasp-items-" + System.Guid.NewGuid() + ".xml");
            Assert.Null(new GASPReportItemManager().LoadReportItems(file));

            var items = new List<GASPReportItem> { new GASPReportItem { Category = "Logic", Criteria = "{A}" } };
            new GASPReportItemManager().SaveReportItems(file, items);
            List<GASPReportItem> loaded = new GASPReportItemManager().LoadReportItems(file);

            GASPReportItem item = loaded.Single();
            Assert.Equal("Logic", item.Category);
            Assert.Equal("{A}", item.Criteria);
        }
    }
}
