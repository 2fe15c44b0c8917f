/*
 * Names fitting kinds, from reducers, bends and tees through distributors and passages to a
 * catch-all, followed by air-duct fitting kinds. IFormstück exposes this type as FittingType?,
 * which lets an implementation report that it has no kind as null.
 */
namespace Talrovel.Material.TechnicalData.RohreFormstücke
{
    using Talrovel.Common.Utilities.Attributes;
    using Talrovel.Material.TechnicalData.Tooling;

    public enum FittingType
    {
        /// <summary>
        /// Explicit values start at 1, so the default 0 of an unassigned FittingType names no
        /// member.
        /// </summary>
        [EnumDescription("FittingType_TransitionReducerFloor", typeof(TechnicalDataResourceLoader))]
        TransitionReducerFloor = 1,

        /// <summary>
        /// The EnumDescription identifier need not match the member name: BendKnee uses
        /// FittingType_ArcKnee and Flowdivider uses FittingType_FlowSplitter.
        /// </summary>
        [EnumDescription("FittingType_ArcKnee", typeof(TechnicalDataResourceLoader))]
        BendKnee = 2,

        [EnumDescription("FittingType_TFitting", typeof(TechnicalDataResourceLoader))]
        TFitting = 3,

        [EnumDescription("FittingType_Branch", typeof(TechnicalDataResourceLoader))]
        Branch = 4,
        [EnumDescription("FittingType_Endpiece", typeof(TechnicalDataResourceLoader))]
        Endpiece = 5,

        [EnumDescription("FittingType_WallPlate", typeof(TechnicalDataResourceLoader))]
        Wallplate = 6,

        [EnumDescription("FittingType_PipeConnector", typeof(TechnicalDataResourceLoader))]
        Pipeconnector = 7,

        [EnumDescription("FittingType_ExpansionJoint", typeof(TechnicalDataResourceLoader))]
        Bellowexpansionjoint = 8,

        [EnumDescription("FittingType_DistributorCollector", typeof(TechnicalDataResourceLoader))]
        DistributorCollector = 9,

        [EnumDescription("FittingType_AngleCorner", typeof(TechnicalDataResourceLoader))]
        Anglecorner = 10,

        [EnumDescription("FittingType_CrossPiece", typeof(TechnicalDataResourceLoader))]
        Crosspiece = 11,

        [EnumDescription("FittingType_PipeDuctPiece", typeof(TechnicalDataResourceLoader))]
        PipeDuctpiece = 12,

        [EnumDescription("FittingType_TerminalBox", typeof(TechnicalDataResourceLoader))]
        Terminalbox = 13,

        [EnumDescription("FittingType_DistributorCollectorBox", typeof(TechnicalDataResourceLoader))]
        DistributionCollectorbox = 14,

        [EnumDescription("FittingType_YBranch", typeof(TechnicalDataResourceLoader))]
        YBranch = 15,

        [EnumDescription("FittingType_InlinerFitting", typeof(TechnicalDataResourceLoader))]
        Inlinerfitting = 16,

        [EnumDescription("FittingType_WallRoofPassage", typeof(TechnicalDataResourceLoader))]
        WallRoofleadthrough = 17,

        [EnumDescription("FittingType_FlowSplitter", typeof(TechnicalDataResourceLoader))]
        Flowdivider = 18,

        [EnumDescription("FittingType_CleaningOpening", typeof(TechnicalDataResourceLoader))]
        Cleaningopening = 19,

        /// <summary>
        /// Miscellaneous sits at 99, which leaves 20 to 98 free for further kinds.
        /// </summary>
        [EnumDescription("FittingType_Other", typeof(TechnicalDataResourceLoader))]
        Miscellaneous = 99,
        // Air-duct fitting kinds of the fitting-type table of the VDI adapters.
        GeschweisterBogen,
        /// <summary>
        /// Members after Miscellaneous have no explicit value and count up from 99:
        /// GeschweisterBogen is 100, this member 101 and StirnwandfoermigerAuslassStreng 107.
        /// Inserting among them renumbers the rest, and none of these eight carries
        /// EnumDescription.
        /// </summary>
        Geneigter_Hosenabzweig,
        Schraegabzweig,
        SymmetrischerHosenabzweig,
        RechtwinkliegerAbzweig,
        Rohrstutzenauslass,
        Rundrohrstutzen,
        StirnwandfoermigerAuslassStreng,
    }
}
