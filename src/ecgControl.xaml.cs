/*
 * Polls an HTTP endpoint for heart-rate samples one at a time and plots them as a trace that
 * sweeps across a canvas, starting again from the left edge each time it reaches the right. start
 * resets the plot and sends the first request. Each ReadCallback parses the XML reply, clamps the
 * value, stores it, queues one updateCurve call on the UI thread and then sends the next request,
 * so polling runs as a chain of single requests. stop aborts the pending request and sends a
 * device-control request whose reply is read and then dropped. Each updateCurve call draws one
 * more stored sample and advances p and q.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Linq;
using System.IO;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Windows.Resources;


namespace ralleRix
{
    public partial class ecgControl : UserControl
    {
        /// <summary>
        /// Every stored sample, clamped to 40..260. The list is never trimmed, so it grows for the
        /// whole run and is emptied only by start.
        /// </summary>
        private List<int> ecgValues = new List<int>();
        /// <summary>
        /// p is the index of the next sample updateCurve draws. q is the index where the current
        /// sweep began and is always a multiple of 55.
        /// </summary>
        private int p, q=0;
        /// <summary>
        /// Unclamped heart rate from the last reply, so the text block can show a value the trace
        /// had to clamp.
        /// </summary>
        int rawBpm = 0;
        /// <summary>
        /// The request in flight. Each callback replaces it, so stop aborts whichever poll is
        /// pending.
        /// </summary>
        private HttpWebRequest CurrentWebRequest;
        public ecgControl()
        {
            InitializeComponent();
        }
        public void start()
        {
            rawBpm = 0;
            p = q = 0;
            ecgValues.Clear();
            bpmTextBlock.Text = String.Format("Heart Rate: {0} bpm", rawBpm);
            ecgpath1.Data = null;
            ecgpath2.Data = null;
            Canvas.SetLeft(ecgdot, -6);
            Canvas.SetTop(ecgdot, 224);
            // The cachepatch parameter gets a fresh GUID, so no two requests share a URL and a
            // cached reply is never reused.
            CurrentWebRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri("http://192.168.4.3/ui/measure.php" +
            "?type=HC_ECG&records=1&user=guest" +
            "&cachepatch=" + System.Guid.NewGuid().ToString()));
            CurrentWebRequest.BeginGetResponse(new AsyncCallback(ReadCallback), CurrentWebRequest);
        }

        public void stop()
        {
            CurrentWebRequest.Abort();
            CurrentWebRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri("http://192.168.4.3/ui/devcontrol.php" +
            "?type=HC_ECG&value=0&user=guest" +
            "&cachepatch=" + System.Guid.NewGuid().ToString()));
            CurrentWebRequest.BeginGetResponse(new AsyncCallback(StopCallback), CurrentWebRequest);
        }
        private void ReadCallback(IAsyncResult asynchronousResult)
        {
            int num;
            HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;

            // End the operation

            if (request.HaveResponse)
            {
                try
                {
                    HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                    // Read the response
                    Stream streamResponse = response.GetResponseStream();
                    StreamReader streamRead = new StreamReader(streamResponse);
                    String responseString = streamRead.ReadToEnd();
                    response.Close();

                    XDocument allDataXML = XDocument.Parse(responseString);
                    // Status 0 marks a valid measurement. Any other status adds no sample and just
                    // moves on to the next poll.
                    if ((int)allDataXML.Element("measure").Element("status") == 0)
                    { //measure start
                        //HR
                        String hr = ((String)(allDataXML.Element("measure").Element("record").Element("value"))).Replace("{", "").Replace("}", "");
                        // Braces are stripped before conversion. A value that still isn't an
                        // integer throws, and the catch skips it.
                        num = rawBpm = Convert.ToInt32(hr);

                        if (num > 260)
                            num = 260;
                        else if (num < 40)
                            num = 40;

                        ecgValues.Add(num);
                        // One updateCurve call is queued for each stored sample, which keeps p
                        // below ecgValues.Count when it indexes the list.
                        this.Dispatcher.BeginInvoke(() => { updateCurve(); });
                    }
                }
                catch (Exception)
                {
                    // An error reply or an unreadable sample is skipped, and polling goes on.
                }
                // Re-polling sits outside the try, so a failed or non-zero reply still continues
                // the chain. The chain ends only when the request has no response.
                CurrentWebRequest = (HttpWebRequest)HttpWebRequest.Create(new Uri("http://192.168.4.3/ui/measure.php" +
                        "?type=HC_ECG&records=1&user=guest" +
                        "&cachepatch=" + System.Guid.NewGuid().ToString()));
                CurrentWebRequest.BeginGetResponse(new AsyncCallback(ReadCallback), CurrentWebRequest);
            }
            
        }
        private void StopCallback(IAsyncResult asynchronousResult)
        {
            HttpWebRequest request = (HttpWebRequest)asynchronousResult.AsyncState;

            // End the operation

            if (request.HaveResponse)
            {
                try
                {
                    HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(asynchronousResult);
                    Stream streamResponse = response.GetResponseStream();
                    StreamReader streamRead = new StreamReader(streamResponse);
                    String responseString = streamRead.ReadToEnd();
                    response.Close();
                    XDocument allDataXML = XDocument.Parse(responseString);
                }
                catch (Exception)
                {
                    // Nothing waits on this reply, so an error reply is ignored.
                }
            }
        }
        public void updateCurve()
        {
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            PathGeometry pathGeometry2 = new PathGeometry();
            PathFigure pathFigure2 = new PathFigure();

            bpmTextBlock.Text = String.Format("Heart Rate: {0} bpm", rawBpm);
            // Each sample takes 10 px, so 55 samples fill the 550 px width before x wraps to 0. y
            // = (250 - v) * 33 / 30 in integer arithmetic: v = 40 gives 231 and v = 260 gives -11,
            // so higher rates sit higher.
            pathFigure.StartPoint = new Point(((q * 10) % 550), (250 - ecgValues[q]) * 33 / 30);
            for(int i = q; i <= p; i++)
            {
                LineSegment lineSegment = new LineSegment();
                lineSegment.Point = new Point((i*10)%550, (250-ecgValues[i])*33/30);
                pathFigure.Segments.Add(lineSegment);
            }

            pathGeometry.Figures.Add(pathFigure);
            ecgpath1.Data = pathGeometry;
            // The 6 px offset centres the dot on the newest point.
            Canvas.SetLeft(ecgdot, (p * 10) % 550 - 6);
            Canvas.SetTop(ecgdot, (250 - ecgValues[p]) * 33 / 30 - 6);

            // From the second sweep on, the previous sweep is drawn from index p - 45 to q - 1,
            // leaving a gap ahead of the new trace. Example: p = 60 and q = 55 draw indexes 15 to
            // 54, at x 150 to 540, while the head is at x = 50.
            if (q != 0)
            {
                pathFigure2.StartPoint = new Point(((p - 50 + 5) * 10) % 550, (250 - ecgValues[p - 50 + 5]) * 33 / 30);
                for (int i = p - 50 + 5 + 1; i < q; i++)
                {
                    LineSegment lineSegment = new LineSegment();
                    lineSegment.Point = new Point((i * 10) % 550, (250 - ecgValues[i]) * 33 / 30);
                    pathFigure2.Segments.Add(lineSegment);
                }
                pathGeometry2.Figures.Add(pathFigure2);
                ecgpath2.Data = pathGeometry2;
            }
            p++;
            // Rounding p down to a multiple of 55 starts a new sweep after indexes 54, 109 and so
            // on.
            q = (p / 55) * 55;
        }
    }
}
