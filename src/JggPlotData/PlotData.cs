using System.Collections.Generic;
using ProtoBuf;

namespace JggPlotData
{
    /// <summary>
    /// One plot file (JggPlotData/&lt;id&gt;.jpd, protobuf): its nodes.
    /// </summary>
    [ProtoContract]
    public class PlotData
    {
        [ProtoMember(1)]
        public List<OnePlotNode> plotList = new List<OnePlotNode>();
    }

    /// <summary>
    /// One plot node: the fragments it plays, then the nodes the player may choose next.
    /// </summary>
    [ProtoContract]
    public class OnePlotNode
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public string name;

        [ProtoMember(3)]
        public List<OneFragment> fragmentList = new List<OneFragment>();

        [ProtoMember(4)]
        public List<OneSelectNode> selectNodes = new List<OneSelectNode>();

        [ProtoMember(5)]
        public string selectDes;
    }

    /// <summary>
    /// One fragment of a node: its timed parts and, when above 0, the seconds after which it ends.
    /// </summary>
    [ProtoContract]
    public class OneFragment
    {
        [ProtoMember(1)]
        public int timeLength;

        [ProtoMember(2)]
        public List<AldenexPlotData.OneAside> asideList = new List<AldenexPlotData.OneAside>();

        [ProtoMember(3)]
        public List<AldenexPlotData.OneDialog> dialogList = new List<AldenexPlotData.OneDialog>();

        [ProtoMember(4)]
        public List<AldenexPlotData.OneAudio> audioList = new List<AldenexPlotData.OneAudio>();

        [ProtoMember(5)]
        public List<AldenexPlotData.OneShot> shotList = new List<AldenexPlotData.OneShot>();

        [ProtoMember(6)]
        public List<AldenexPlotData.OneSpine> spineList = new List<AldenexPlotData.OneSpine>();

        [ProtoMember(7)]
        public List<AldenexPlotData.OneSpineFace> spineFaceList = new List<AldenexPlotData.OneSpineFace>();
    }

    /// <summary>
    /// A choice at the end of a node: the id of the node it leads to.
    /// </summary>
    [ProtoContract]
    public class OneSelectNode
    {
        [ProtoMember(1)]
        public int id;
    }
}
