/*
 * Records where one player stands, as integer X and Y, at a given frame number, and whether that
 * player has the ball. It is plain data with public get and set and no checks.
 */
using System;

namespace PFS
{
    [Serializable()]
    [global::ProtoBuf.ProtoContract()]
    public class PlayerCoordinate
    {
        [global::ProtoBuf.ProtoMember(1)]
        private int _PlayerID;
        [global::ProtoBuf.ProtoMember(2)]
        private bool _HasBall;
        /// <summary>
        /// Frame is stored as protobuf field 3 even though its property is listed last, because
        /// storage follows these numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        private int _Frame;
        [global::ProtoBuf.ProtoMember(4)]
        private int _X;
        [global::ProtoBuf.ProtoMember(5)]
        private int _Y;

        public PlayerCoordinate()
        {
        }

        #region Properties

        public int PlayerID
        {
            get { return _PlayerID; }
            set { _PlayerID = value; }
        }
		public bool HasBall
		{
			get { return _HasBall; }
			set { _HasBall = value; }
		}
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }
        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
        public int Frame
        {
            get { return _Frame; }
            set { _Frame = value; }
        }

        #endregion
    }
}
