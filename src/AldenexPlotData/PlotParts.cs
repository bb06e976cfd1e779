using ProtoBuf;

namespace AldenexPlotData
{
    // The timed parts of a plot fragment (protobuf, inside JggPlotData.PlotData). moment is the
    // second of the fragment at which the part starts.

    [ProtoContract]
    public class OneAside
    {
        [ProtoMember(1)]
        public float moment;

        [ProtoMember(2)]
        public string content;
    }

    [ProtoContract]
    public class OneDialog
    {
        [ProtoMember(1)]
        public float moment;

        // The speaker's name and line; isRight puts the box on the right side.
        [ProtoMember(2)]
        public string name;

        [ProtoMember(3)]
        public string content;

        [ProtoMember(4)]
        public bool isRight;
    }

    [ProtoContract]
    public class OneAudio
    {
        [ProtoMember(1)]
        public float moment;

        [ProtoMember(2)]
        public string name;
    }

    [ProtoContract]
    public class OneShot
    {
        [ProtoMember(1)]
        public float moment;
    }

    [ProtoContract]
    public class OneSpine
    {
        [ProtoMember(1)]
        public float moment;

        [ProtoMember(2)]
        public string spineModel;

        [ProtoMember(3)]
        public string animaName;
    }

    [ProtoContract]
    public class OneSpineFace
    {
        [ProtoMember(1)]
        public float moment;
    }
}
