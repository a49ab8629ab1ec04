/*
 * A VideoView that raises an event after each Pause, Resume and Start call, and sizes itself to
 * the video's aspect ratio. Setting a URI reads the video's width and height into a stored ratio,
 * which OnMeasure uses to fit the video inside the full real display size. If the ratio is
 * unknown, or measuring fails, measurement falls back to the base VideoView.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Android.App;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using Uri = Android.Net.Uri;

namespace ZendaNex.Droid.Renderers
{
    public class VideoViewWithEvents : VideoView
    {
        /// <summary>
        /// Width divided by height of the current video. -1 means unknown, and only values above
        /// zero change how the view is measured.
        /// </summary>
        private float aspectRatio = -1.0f;

        public VideoViewWithEvents(Context context) : base(context) { }

        public VideoViewWithEvents(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public VideoViewWithEvents(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public VideoViewWithEvents(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        protected VideoViewWithEvents(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler Paused;
        public event EventHandler Resumed;
        public event EventHandler Started;

        /// <summary>
        /// Each override raises its event only after the base call returns, so handlers never run
        /// if the base call throws.
        /// </summary>
        public override void Pause()
        {
            base.Pause();

            Paused?.Invoke(this, EventArgs.Empty);
        }

        public override void Resume()
        {
            base.Resume();

            Resumed?.Invoke(this, EventArgs.Empty);
        }

        public override void Start()
        {
            base.Start();

            Started?.Invoke(this, EventArgs.Empty);
        }

        public override void SetVideoURI(Uri uri)
        {
            // The ratio is read from the URI before it is passed to the base view.
            setAspectRatio(uri);

            base.SetVideoURI(uri);
        }

        public override void SetVideoURI(Uri uri, IDictionary<string, string> headers)
        {
            setAspectRatio(uri);

            base.SetVideoURI(uri, headers);
        }

        private void setAspectRatio(Uri uri)
        {
            // Reset first, so a URI whose metadata cannot be read never keeps the previous video's
            // ratio.
            aspectRatio = -1.0f;

            try
            {
                using (MediaMetadataRetriever retriever = new MediaMetadataRetriever())
                {
                    retriever.SetDataSource(Context, uri);

                    // If a dimension is missing or not an integer, parsing throws and the catch
                    // below leaves the ratio at -1.
                    int            width    = int.Parse(retriever.ExtractMetadata(MetadataKey.VideoWidth),  CultureInfo.InvariantCulture);
                    int            height   = int.Parse(retriever.ExtractMetadata(MetadataKey.VideoHeight), CultureInfo.InvariantCulture);

                    aspectRatio = (float)width / height;
                }
            }
            catch (Exception e) { Logger.Log("ERROR: VideoViewWithEvents.setAspectRatio: " + e.Message); }
        }

        /// <summary>
        /// When a ratio is known, the measure specs are ignored and the size comes from the whole
        /// real display. On a 1080x2340 display, a 1920x1080 video gives 1080/1.78 = 607, so the
        /// view is 1080x607.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            if (aspectRatio > 0.0f)
            {
                try
                {
                    DisplayMetrics metrics      = Context.Resources.DisplayMetrics;
                    
                    ((Activity)Context).WindowManager.DefaultDisplay.GetRealMetrics(metrics);
                    
                    var            maxWidth     = metrics.WidthPixels;
                    var            maxHeight    = metrics.HeightPixels;
                    var            widthFromMaxHeight = (int)(maxWidth / aspectRatio);

                    // Example: a 1080x1920 video on a 2340x1080 display gives 4160 > 1080, so the
                    // height is fixed at 1080 and the width becomes 1080*0.5625 = 607.
                    if (widthFromMaxHeight > maxHeight)
                    {
                        var widthFromMaxWidth = (int)(maxHeight * aspectRatio);

                        if (widthFromMaxWidth <= maxWidth)
                        {
                            SetMeasuredDimension(widthFromMaxWidth, maxHeight);

                            return;
                        }
                    }
                    else
                    {
                        SetMeasuredDimension(maxWidth, widthFromMaxHeight);

                        return;
                    }
                }
                catch (Exception e) { Logger.Log("ERROR: VideoViewWithEvents.OnMeasure: " + e.Message); }
            }

            // Reached when no ratio is known, when an exception is caught, or when the
            // height-limited width does not fit.
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}
