using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvetor.XACCv3.Frames
{
    /// <summary>
    /// Builds the frame that carries a given command class. Every non-abstract XFrame subclass of
    /// this assembly with a parameterless constructor is found once; its constructor fixes the
    /// class it carries.
    /// </summary>
    public static class XFrameFactory
    {
        private static readonly object lockObject = new object();
        private static Dictionary<XCommandClass, Type> frameTypes;

        /// <summary>
        /// A new, empty frame of the class, or null for a class that no frame carries.
        /// </summary>
        public static XFrame CreateFrame(XCommandClass commandClass)
        {
            lock (lockObject)
            {
                if (frameTypes == null)
                {
                    frameTypes = new Dictionary<XCommandClass, Type>();
                    foreach (Type type in typeof(XFrame).Assembly.GetTypes()
                        .Where(t => t.IsSubclassOf(typeof(XFrame)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                    {
                        XFrame frame = (XFrame)Activator.CreateInstance(type);
                        if (!frameTypes.ContainsKey(frame.CommandClass))
                            frameTypes.Add(frame.CommandClass, type);
                    }
                }
            }
            Type frameType;
            if (frameTypes.TryGetValue(commandClass, out frameType))
                return (XFrame)Activator.CreateInstance(frameType);
            return null;
        }

        /// <summary>
        /// The frame that carries frameData from sender senderID to the receivers.
        /// </summary>
        public static XFrame GetFrame(XFrame.XFrameData frameData, List<int> receiverIDList, byte priority, int senderID)
        {
            XFrame frame = CreateFrame(frameData.CommandClass);
            if (frame == null)
                throw new ArgumentException("Brak ramki dla klasy komendy " + frameData.CommandClass, "frameData");

            frameData.SenderID = senderID;
            frame.FrameData = frameData;
            frame.Header.CommandNumber = (byte)frameData.CommandNumber;
            frame.Header.Priority = priority;
            frame.Header.SenderID = senderID;
            frame.Header.ReceiverIDList = new List<int>(receiverIDList);
            return frame;
        }
    }
}
