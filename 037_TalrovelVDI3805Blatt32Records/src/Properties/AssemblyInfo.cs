using Talrovel.VDI3805.Attributes;

// Vdi3805Library registers only assemblies that name their sheet with exactly one VdiBlattVersion.
[assembly: VdiBlattVersion(32, "Verteiler")]
