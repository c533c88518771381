/*
 * Tests of the shared ACC frame library: each frame built by FrameFactory is turned into bytes
 * with GetByteStream and parsed back with FrameFactory.CreateFrame, and the test checks that the
 * header and the fields come through unchanged. Byte streams that are cut short or corrupted must
 * raise BadFrameException. FrameChecker must hand frames from the incoming queue to its OnGetFrame
 * handlers and must put sent frames on the outgoing queue. From and To are the sender and
 * recipient addresses every test shares.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Obvetor.Shared.ACC;
using Obvetor.Shared.ACC.Frames;
using Xunit;

namespace Obvetor.Tests.Acc
{
    public class SharedAccTests
    {
        /// <summary>
        /// The addresses are the bytes BitConverter gives for a short, and the round trips compare
        /// them byte for byte.
        /// </summary>
        static readonly byte[] From = BitConverter.GetBytes((short)7);
        static readonly byte[] To = BitConverter.GetBytes((short)100);

        [Fact]
        public void AvluFrame_BuiltByTheFactory_ParsesBackWithHeaderAndFields()
        {
            // The namespace and the XML carry non-ASCII letters, so the round trip checks the text
            // encoding as well as the two ids.
            FrameAVLU sent = FrameFactory.CreateFrameAVLU(CmdNoAVLU.StatusChange, To, From, 12L, 34L, "ns:gps", "<a>zażółć</a>");
            byte[] bytes = sent.GetByteStream();
            // Header.Length has to match the serialized size, because a reader cuts a frame from
            // the stream by this length field, as XacsServer does at FrameHeader.LengthPos.
            Assert.Equal(sent.Header.Length, bytes.Length);

            FrameAVLU back = Assert.IsType<FrameAVLU>(FrameFactory.CreateFrame(bytes));

            Assert.Equal(CmdClass.ccAVLU, back.Header.CmdClass);
            Assert.Equal((byte)CmdNoAVLU.StatusChange, back.Header.CmdNo);
            Assert.Equal(From, back.Header.SenderAddress);
            Assert.Equal(To, back.Header.RecipientAddress);
            Assert.Equal(12L, back.GetDeviceId());
            Assert.Equal(34L, back.GetRecordId());
            Assert.Equal("ns:gps", back.GetDataNamespace());
            Assert.Equal("<a>zażółć</a>", back.GetXmlData());
        }

        [Fact]
        public void BinaryFrames_RoundTrip()
        {
            FrameRW rw = FrameFactory.CreateFrameRW(CmdNoRW.ChangeWyjRep, To, From, 5, 6, 7, 8);
            FrameRW rwBack = Assert.IsType<FrameRW>(FrameFactory.CreateFrame(rw.GetByteStream()));
            // The four ids are compared as one array, so a failure shows all of them at once.
            Assert.Equal(new double[] { 5, 6, 7, 8 }, new double[] { rwBack.IdJedn, rwBack.IdProdJedn, rwBack.IdWyj, rwBack.IdProdWyj });

            // The handshake text is XML built from the arguments; it is read back in code page
            // 1250, the encoding XacsServer also uses for it.
            FrameHandShaking iam = FrameFactory.CreateFrameIAm("Jan Kowalski", 3, 0, 2, 12, 3456, "maps", "1.2");
            FrameHandShaking iamBack = Assert.IsType<FrameHandShaking>(FrameFactory.CreateFrame(iam.GetByteStream()));
            Assert.Equal(2, iamBack.AppType);
            Assert.Equal(iam.Text, iamBack.Text);
            Assert.Contains("<NAME>Jan Kowalski</NAME>", System.Text.Encoding.GetEncoding(1250).GetString(iamBack.Text));
        }

        [Fact]
        public void BrokenFrames_AreRefused()
        {
            FrameAVLU sent = FrameFactory.CreateFrameAVLU(CmdNoAVLU.Add, To, From, 1L, 2L, "ns", "x");
            byte[] bytes = sent.GetByteStream();

            // Dropping the last five bytes leaves a stream shorter than the length its header
            // states.
            byte[] cut = new byte[bytes.Length - 5];
            Array.Copy(bytes, cut, cut.Length);
            Assert.Throws<BadFrameException>(() => FrameFactory.CreateFrame(cut));

            // Overwriting the final byte with '<' keeps the length but spoils the end of the XML
            // payload, which the factory must also refuse.
            bytes[bytes.Length - 1] = (byte)'<';
            Assert.Throws<BadFrameException>(() => FrameFactory.CreateFrame(bytes));
        }

        [Fact]
        public void FrameChecker_HandsQueuedFramesOnAndQueuesSentOnes()
        {
            FramesQueueIn queueIn = new FramesQueueIn();
            FramesQueueOut queueOut = new FramesQueueOut();
            FrameChecker checker = new FrameChecker(queueOut, queueIn);
            List<CFrame> got = new List<CFrame>();
            checker.OnGetFrame += (frame, e) => got.Add(frame);

            CFrame text = FrameFactory.CreateFrameText(To, From, "abc");
            queueIn.Enqueue(text);
            // By the time the assertions run, the same instance has reached the handler exactly
            // once, queueIn is empty and queueOut holds the sent frame.
            checker.Send(text);

            Assert.Same(text, Assert.Single(got));
            Assert.Null(queueIn.Dequeue());
            Assert.Same(text, queueOut.Dequeue());
        }

        [Fact]
        public void MapFrame_LayerNameList_HoldsOnlyTheListedLayers()
        {
            XmlDocument xml = new XmlDocument();
            // The root's own LayerName is what GetLayerName returns; GetLayerNameList must return
            // only the children of LayerNameList, so "roads" must not appear in it.
            xml.LoadXml("<MapaST_Frame><LayerName>roads</LayerName><LayerNameList><LayerName>rivers</LayerName><LayerName>towns</LayerName></LayerNameList></MapaST_Frame>");
            FrameMap sent = FrameFactory.CreateFrameMap(CmdNoMap.MapRefresh, To, From, xml);

            FrameMap back = Assert.IsType<FrameMap>(FrameFactory.CreateFrame(sent.GetByteStream()));

            Assert.Equal("roads", back.GetLayerName());
            Assert.Equal(new[] { "rivers", "towns" }, back.GetLayerNameList());
        }

        [Fact]
        public void GuardFrame_Received_KeepsItsTextOnce()
        {
            // A 16-byte guard frame: FrameHeader writes its bytes from offset 0, and bytes 14 and
            // 15 hold the text, so reading it back must give "ok" and not the text twice.
            byte[] bytes = new byte[16];
            new FrameHeader("SwD2".ToCharArray(), bytes.Length, From, To, CmdClass.ccGuard, 1).GetByteStream().CopyTo(bytes, 0);
            bytes[14] = (byte)'o';
            bytes[15] = (byte)'k';

            FrameGuard back = Assert.IsType<FrameGuard>(FrameFactory.CreateFrame(bytes));

            Assert.Equal("ok", back.Text);
        }

        [Fact]
        public void SmsMessageFrame_BuiltHere_ReadsBackAndClones()
        {
            // Clone must give back a FrameSmsMessage that keeps the id, the number and the body,
            // including its non-ASCII letters.
            FrameSmsMessage sms = FrameFactory.CreateFrameSmsMessage(0, To, From, 5L, "600100200", "Pożar, ul. Długa 1");

            FrameSmsMessage copy = Assert.IsType<FrameSmsMessage>(sms.Clone());

            Assert.Equal(5L, copy.GetMsgId());
            Assert.Equal("600100200", copy.GetMsgNumber());
            Assert.Equal("Pożar, ul. Długa 1", copy.GetMsgBody());
        }
    }
}
