/*
 * Checks that a loot table adds up repeated drops of one item, merges another table's counts and
 * keeps separate counts of distinct items and of all drops.
 */
using BraroVik.Serialization;
using Xunit;

namespace DirectParse.Tests
{
    public class LootTableTests
    {
        [Fact]
        public void DropsOfOneItemAddUpAndTablesMerge()
        {
            LootTable First = new LootTable();
            First.AddItem("Beastcoin");
            First.AddItem("Beastcoin");
            First.AddItems("Yagudo Bead", 3);
            LootTable Second = new LootTable();
            Second.AddItem("Beastcoin");
            Second.AddItems(First);

            // 3 = the two drops from the first table plus the one already in the second.
            Assert.Equal(3, Second.CountItems("Beastcoin"));
            Assert.Equal(3, Second.CountItems("Yagudo Bead"));
            Assert.Equal(0, Second.CountItems("Gil"));
            // ItemCount counts distinct names, 2, while TotalItemCount sums every drop, 6.
            Assert.Equal(2, Second.ItemCount);
            Assert.Equal(6, Second.TotalItemCount);

            Second.AddItems("Beastcoin", 20000);
            Second.AddItems("Yagudo Bead", 20000);
            // 6 + 20000 + 20000 = 40006.
            Assert.Equal(40006, Second.TotalItemCount);
        }
    }
}
