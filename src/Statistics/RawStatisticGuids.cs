/*
 * Holds one fixed Guid per raw statistic, grouped by kind: damage totals, melee dealt and taken
 * counts and extremes, ranged received outcomes, ranged counts, low/high pairs, skill and ability
 * figures, and spell usage. The fields are static readonly rather than const because a Guid cannot
 * be a C# constant. Each field is parsed from its string once, when the type is first initialized.
 * The shown values are all distinct. Editing a string creates a different Guid that no longer
 * equals one built from the old text.
 */
using System;

namespace BraroVik.Statistics
{
    /// <summary>
    /// Provides names for each available type of raw statistic.
    /// </summary>
    public static class RawStatisticGuids
    {
        /// <summary>
        /// Damage totals by source, ending with the cure total.
        /// </summary>
        public static readonly Guid MeleeCritDmgTtl = new Guid("{63E3B4E2-3BE1-4790-9522-682D22DE6347}");
        public static readonly Guid MeleeNoncritDmgTtl = new Guid("{096343E2-4923-4b7e-AB4C-E745B997DA3C}");
        public static readonly Guid RangedCritDmgTtl = new Guid("{5AF37DAA-7042-474f-B9EE-C2DBE89B3F66}");
        public static readonly Guid RangedNoncritDmgTtl = new Guid("{A355C08E-AAC7-4ead-9EE1-12373BB8032A}");
        public static readonly Guid SkillDmgTtl = new Guid("{25D04DD4-D716-458a-88BA-51C635B16E0B}");
        public static readonly Guid SpellDmgTtl = new Guid("{C9E9773E-9B47-4eae-9862-62DD9D19EF81}");
        public static readonly Guid AbilityDmgTtl = new Guid("{A1386BE4-C6F3-4508-9D42-8A90BCAFE5A9}");
        public static readonly Guid AddlEffDmgTtl = new Guid("{FEED5858-8180-4f41-A071-4750380F0EAB}");
        public static readonly Guid SpikesDmgTtl = new Guid("{9091691F-2269-4a55-8CC2-ECE24A26DCE7}");
        public static readonly Guid CureTtl = new Guid("{739EB1E3-8D4B-4966-8659-5FEB0175F3BE}");

        /// <summary>
        /// Outgoing melee counts split into crit, noncrit and miss.
        /// </summary>
        public static readonly Guid MeleeCritCount = new Guid("{59A6D852-C9D0-4ee1-8C81-46ECD107F357}");
        public static readonly Guid MeleeNoncritCount = new Guid("{89622D8F-E1C0-4068-A61B-EE9187F4A51B}");
        public static readonly Guid MeleeMissCount = new Guid("{F7D66C18-2AB5-446a-BA88-AC23C3E6105A}");
        /// <summary>
        /// Figures for melee damage received, separating critical from noncritical hits into total,
        /// count, low and high.
        /// </summary>
        public static readonly Guid MeleeCritTakenTtl = new Guid("{0CB95208-0ABB-43ed-A66F-4ECC3FD3C40A}");
        public static readonly Guid MeleeNoncritTakenTtl = new Guid("{E65E23FD-013D-48d8-B1A7-10FD3E5FB8CE}");
        public static readonly Guid MeleeCritTakenCount = new Guid("{18387490-0E78-4e76-899E-E9C8F62B61DC}");
        public static readonly Guid MeleeCritTakenLow = new Guid("{D7465655-B0AB-4b03-9783-5A9520305513}");
        public static readonly Guid MeleeCritTakenHigh = new Guid("{A7A740ED-2101-4279-9A5D-9B9C8C3D1BFD}");
        public static readonly Guid MeleeNoncritTakenCount = new Guid("{C1105AB3-97B6-4d10-BAC7-BC27633820FD}");
        public static readonly Guid MeleeNoncritTakenLow = new Guid("{CCCFE4A2-01CF-4d6b-AC18-19F20453486B}");
        public static readonly Guid MeleeNoncritTakenHigh = new Guid("{BCC8035F-9044-4ade-A037-998D779DD5C2}");
        /// <summary>
        /// Counts of received melee hits by outcome, following the received total.
        /// </summary>
        public static readonly Guid MeleeHitsReceived = new Guid("{49C2DF20-6C97-4ac3-9C09-A7A924B89826}");
        public static readonly Guid MeleeHitsAbsorbed = new Guid("{FC005C1A-2A1F-42b7-A2BE-3410BC53D844}");
        public static readonly Guid MeleeHitsParried = new Guid("{6104356D-C484-427e-9330-3BC63E0C4CB7}");
        public static readonly Guid MeleeHitsEvaded = new Guid("{3EADBC12-B62F-4f70-B226-84B3F2C16414}");
        public static readonly Guid MeleeHitCountered = new Guid("{A4E25854-0652-4f1f-8004-F3E3E8D0367F}");
        public static readonly Guid MeleeHitsAnticipated = new Guid("{9AA5DDAD-507B-4c5c-A03B-093A829AFC8E}");
        public static readonly Guid MeleeHitsIntimidated = new Guid("{DB472C14-5808-4d91-AA70-73D6FE932B6E}");

        /// <summary>
        /// Received ranged outcomes; this group has no parried, countered or intimidated entries.
        /// </summary>
        public static readonly Guid RangedHitsReceived = new Guid("{10031EF7-F192-4c02-9F4D-ACA7B62DCF54}");
        public static readonly Guid RangedHitsAbsorbed = new Guid("{16ACED0C-C1AD-44f0-8D59-42A7808BBC92}");
        public static readonly Guid RangedHitsEvaded = new Guid("{EC4738B9-9766-4c7d-9C4A-B2B48BE8D461}");
        public static readonly Guid RangedHitsAnticipated = new Guid("{13EB0E27-5A98-4f3b-BF40-588EB41317C4}");

        /// <summary>
        /// Outgoing ranged counts, mirroring the melee crit, noncrit and miss counts.
        /// </summary>
        public static readonly Guid RangedCritCount = new Guid("{95297E22-7FF5-40e1-80A7-006148279DF4}");
        public static readonly Guid RangedNoncritCount = new Guid("{57209CA6-FDFA-4e1b-8EBF-4071D3C75A2B}");
        public static readonly Guid RangedMissCount = new Guid("{4D694592-DB41-4340-8214-079086F34EA1}");

        /// <summary>
        /// The next four groups are low/high pairs for dealt melee and ranged damage, split into
        /// noncrit and crit.
        /// </summary>
        public static readonly Guid MeleeNoncritLow = new Guid("{71E6CAC2-3561-4911-BA77-57886A825789}");
        public static readonly Guid MeleeNoncritHigh = new Guid("{8D25EB51-4316-4ea7-A17A-D4112928AD4D}");

        public static readonly Guid MeleeCritLow = new Guid("{C0D137A0-DB3E-4a41-A1B5-94C4EE038584}");
        public static readonly Guid MeleeCritHigh = new Guid("{C65797B7-FD01-4297-A79D-2FEE9B8D7343}");

        public static readonly Guid RangedNoncritLow = new Guid("{B1BDB9C3-B69E-4207-80E6-889D29E92578}");
        public static readonly Guid RangedNoncritHigh = new Guid("{0F31E94D-B6D1-475a-BD09-B9BDEBD0B61A}");

        public static readonly Guid RangedCritLow = new Guid("{A9F265B5-2B11-4263-B70C-64C155569385}");
        public static readonly Guid RangedCritHigh = new Guid("{06912899-146D-41f5-BE3C-546D4B7D26ED}");

        /// <summary>
        /// Guid parsing ignores letter case, so the lowercase strings in this group parse the same
        /// way as the uppercase ones.
        /// </summary>
        public static readonly Guid SkillCount = new Guid("{5643d0ca-7739-4889-a6ab-76d9a7d42993}");
        public static readonly Guid SkillMissCount = new Guid("{f2667c1e-496e-4e2c-b8ac-b24aefc7c4a4}");
        public static readonly Guid SkillLow = new Guid("{525F8FB9-B149-419a-AAA7-BB2793BDCD12}");
        public static readonly Guid SkillHigh = new Guid("{4EE63961-6383-429d-924E-3A373FA28DDE}");

        /// <summary>
        /// Ability figures, laid out like the skill group: count, miss count, low and high.
        /// </summary>
        public static readonly Guid AbilityCount = new Guid("{70D0A1DD-81C2-4314-89E1-C89B0F179CC2}");
        public static readonly Guid AbilityMissCount = new Guid("{F2565B7F-7ADD-4f76-8C93-25D5405075F1}");
        public static readonly Guid AbilityLow = new Guid("{A30D3B2F-574D-4605-827C-EAED349D6338}");
        public static readonly Guid AbilityHigh = new Guid("{053172A4-1D03-4f24-BF59-C29E068B9D2E}");

        /// <summary>
        /// Spell usage has a single count, with no miss or low/high companions.
        /// </summary>
        public static readonly Guid SpellUsageCount = new Guid("{2CFB9FA9-44F5-4f94-9D9B-88589CC417AF}");
    }
}
