using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    /// <summary>
    /// A single movement step on the field with a target point. Order sequences the steps, and
    /// Delay with CurrentDelay count the wait before the step runs. The ProtoMember numbers are the
    /// serialized field tags and must not be renumbered.
    /// </summary>
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public class Action
    {
        [ProtoBuf.ProtoMember(1)]
        private float m_X;

        [ProtoBuf.ProtoMember(2)]
        private float m_Y;

        [ProtoBuf.ProtoMember(3)]
        private bool m_Complete;

        [ProtoBuf.ProtoMember(4)]
        private int m_Order;

        [ProtoBuf.ProtoMember(5)]
        private int m_Delay;

        [ProtoBuf.ProtoMember(6)]
        private int m_CurrentDelay;

        [ProtoBuf.ProtoMember(7)]
        private string m_Type;
        /// <summary>
        /// This parameterless constructor is the one protobuf-net and the serializer use. Type and
        /// Order are left at their defaults until they are assigned.
        /// </summary>
        public Action()
        {
            Complete = false;
            CurrentDelay = 0;
            Delay = 0;
        }
        public Action(bool complete, string type, int order, int delay, float x, float y)
        {
            Complete = complete;
            CurrentDelay = 0;
            Delay = delay;
            Type = type;
            Order = order;
            X = x;
            Y = y;
        }

        public float X
        {
            get { return m_X; }
            set { m_X = value; }
        }
        public float Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }
        public bool Complete
        {
            get { return m_Complete; }
            set { m_Complete = value; }
        }
        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }
        public int Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }
        public int CurrentDelay
        {
            get { return m_CurrentDelay; }
            set { m_CurrentDelay = value; }
        }
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
    }
}
