using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Reflection;
using System.Timers;
using System.Linq;
using Timer = System.Timers.Timer;

namespace SolnoLio
{
    public class AnimatedSprite
    {
        /// <summary>
        /// Raised with the frame to show, on the timer thread during playback or on the caller's
        /// thread during stop.
        /// </summary>
        public delegate void FrameChangedEventHandler(Picture pic);

        public List<Picture> spriteList { get; private set; }

        public int framerate { get; private set; }
        public int currFrame { get; private set; }

        private int startFrame;
        private int numFrames;
        private string ext;
        private bool isImage;
        private ResourceManager resMgr;
        private Timer intervTimer;
        private LogDelegateWindows log;
        private bool playOnce;
        private bool playForAndRev;
        private bool reverse;
        // Held by a timer tick and by stop, so a stop never lands in the middle of a tick.
        private readonly object frameLock = new object();

        public event FrameChangedEventHandler frameChange;

        public AnimatedSprite()
        {
            currFrame = 0;
            spriteList = new List<Picture>();
            log = new LogDelegateWindows("Animated Sprite");
        }

        public void loadImagesFromFile(string firstPic, int startFrame, int numFrames)
        {
            log.logDebug("Loading animation images from file");
            this.startFrame = startFrame;
            this.numFrames = numFrames;

            resMgr = null;

            // Are we using png or ico files?
            ext = Path.GetExtension(firstPic);

            // Establish the name of the sprites
            string base_name = firstPic.TrimEnd(ext.ToCharArray());

            // Pad width is the digit count of startFrame + numFrames, one past the last frame.
            // Example: startFrame 1, numFrames 9 gives "10", so 2 digits and names run "01" to
            // "09". The first file name must use this same width or the base name comes out cut
            // wrong.
            int digits = (this.numFrames + this.startFrame).ToString().Length;
            string spriteName = base_name.Substring(0, base_name.Length - digits);

            fillImageList(digits, spriteName);
        }

        public void loadImagesFromResources(string resourcePath, string firstResource,
            int startFrame, int numFrames, bool isNotIcon)
        {
            log.logDebug("Loading animation images from C# resources");
            this.startFrame = startFrame;
            this.numFrames = numFrames;
            isImage = isNotIcon;

            // A non-null resMgr sends fillImageList to the resource loader. The file loader sets
            // it to null to choose disk loading.
            resMgr = new ResourceManager(resourcePath, Assembly.GetExecutingAssembly());

            int digits = (this.numFrames + this.startFrame).ToString().Length;
            // The resource name carries no extension, so the frame number's digits are stripped
            // straight from its end.
            string spriteName = firstResource.Substring(0, firstResource.Length - digits);

            fillImageList(digits, spriteName);
        }

        /// <summary>
        /// Start the sprite animation at the specified framerate (frames per second).
        /// Does nothing if the sprite animation is already running.
        /// </summary>
        /// <param name="framerateNum"></param>
        public void startAnimation(int framerateNum)
        {
            // Mode and framerate are taken unless the animation is running. A start while it
            // runs keeps the current mode and rate and changes nothing.
            if (!isAnimating())
            {
                playOnce = false;
                playForAndRev = false;
                framerate = framerateNum;
            }
            startTimer();
        }

        /// <summary>
        /// Start the sprite animation at the specified framerate (frames per second).
        /// Stops animation after the first full loop (i.e., returns to frame 0).
        /// </summary>
        /// <param name="framerateNum"></param>
        public void startSingleAnimation(int framerateNum)
        {
            if (!isAnimating())
            {
                playOnce = true;
                playForAndRev = false;
                framerate = framerateNum;
            }
            startTimer();
        }

        /// <summary>
        /// Start the sprite animation at the specified framerate (frames per second).
        /// Animates to the last frame then reverses direction.
        /// </summary>
        /// <param name="framerateNum"></param>
        public void startForwardAndReverseAnimation(int framerateNum)
        {
            if (!isAnimating())
            {
                playOnce = false;
                playForAndRev = true;
                framerate = framerateNum;
            }
            startTimer();
        }

        /// <summary>
        /// Stop the sprite animation and reset 
        /// it to frame 0.
        /// </summary>
        public void stopAnimation()
        {
            lock (frameLock)
            {
                // Only a running timer is reset. A paused one keeps currFrame, unless
                // forward-and-reverse mode resets it below.
                if (intervTimer != null && intervTimer.Enabled)
                {
                    intervTimer.Stop();
                    currFrame = 0;
                    if(spriteList.Count() > 0)
                        triggerChangeFrameEvent(spriteList[0]);
                }
                // Forward-and-reverse also clears the direction flag here, even when the timer was
                // already paused, so the next run starts forward from frame 0.
                if (playForAndRev)
                {
                    reverse = false;
                    currFrame = 0;
                    if (spriteList.Count() > 0)
                        triggerChangeFrameEvent(spriteList[0]);
                }
            }
        }

        /// <summary>
        /// Pause the sprite animation without
        /// resetting it to frame 0.
        /// </summary>
        public void pauseAnimation()
        {
            if(intervTimer != null)
                intervTimer.Stop();
        }

        /// <summary>
        /// Determines whether the sprite animation
        /// is currently playing.
        /// </summary>
        /// <returns>true if the animation is playing and false if its paused or stopped</returns>
        public bool isAnimating()
        {
            bool result = false;
            if(intervTimer != null)
                result = intervTimer.Enabled;
            return result;
        }

        /// <summary>
        /// Set the frame change event handler.
        /// </summary>
        /// <param name="evtHandler"></param>
        public void registerForFrameChangeEvent(FrameChangedEventHandler evtHandler)
        {
            frameChange += evtHandler;
        }

        /// <summary>
        /// Builds zero-padded frame names from startFrame up to startFrame + numFrames - 1 and adds
        /// them to the list in order. Repeated loads append to the existing list rather than
        /// replacing it.
        /// </summary>
        protected void fillImageList(int digitLength, string baseSpriteName)
        {
            for (int i = startFrame; i < startFrame + numFrames; i++)
            {
                string frame = i.ToString();

                if (frame.Length < digitLength)
                {
                    for (int j = frame.Length; j < digitLength; j++)
                    {
                        frame = "0" + frame;
                    }
                }

                if (resMgr == null)
                {
                    addImageToSpriteList(baseSpriteName + frame + ext);
                }
                else
                {
                    addResourceToSpriteList(baseSpriteName + frame);
                }
            }
        }

        protected void addImageToSpriteList(string filename)
        {
            try
            {
                Picture newPic;

                // Extension comparison is case-sensitive, so ".ICO" files are loaded as images.
                if (ext == ".ico")
                {
                    // isImage records which kind was loaded from disk. The resource path sets it
                    // from the caller instead.
                    isImage = false;
                    newPic = new Picture(new Icon(filename));
                    newPic.filename = filename;
                    spriteList.Add(newPic);
                }
                else
                {
                    isImage = true;
                    newPic = new Picture(Image.FromFile(filename));
                    newPic.filename = filename;
                    spriteList.Add(newPic);
                }
            }
            catch (FileNotFoundException)
            {
                log.logError("The file '" + filename + "' cannot be found.");
            }
            catch
            {
                log.logError("An unexpected error occurred for file '" + filename + "'");
            }
        }

        protected void addResourceToSpriteList(string filename)
        {
            try
            {
                Picture newPic;
                if (!isImage)
                {
                    // The cast throws if the resource is not an Icon. The catch below logs that
                    // case and skips the frame.
                    Icon newIcon = (Icon)resMgr.GetObject(filename);
                    if (newIcon != null)
                    {
                        newPic = new Picture(newIcon);
                        newPic.filename = filename;
                        spriteList.Add(newPic);
                    }
                    else
                    {
                        log.logError("resource '" + filename + "' is null");
                    }
                }
                else
                {
                    Image newImg = (Image)resMgr.GetObject(filename);
                    if (newImg != null)
                    {
                        newPic = new Picture(newImg);
                        newPic.filename = filename;
                        spriteList.Add(newPic);
                    }
                    else
                    {
                        log.logError("resource '" + filename + "' is null");
                    }
                }
            }
            catch
            {
                log.logError("An unexpected error occurred for file '" + filename + "'");
            }
        }

        protected void startTimer()
        {
            if (intervTimer == null)
            {
                // milliseconds = 1000 ms/sec / frames/sec 
                int spriteInterval = 1000 / framerate;
                intervTimer = new Timer(spriteInterval);
                intervTimer.Elapsed += new ElapsedEventHandler(animateSprite);
            }
            else if (!intervTimer.Enabled)
            {
                // A stopped or paused timer takes the framerate of the new start.
                intervTimer.Interval = 1000 / framerate;
            }
            intervTimer.Enabled = true;
        }

        protected void animateSprite(object sender, EventArgs evt)
        {
            lock (frameLock)
            {
                // A tick that was already queued when the timer stopped shows nothing.
                if (!intervTimer.Enabled)
                    return;

                // Runs on a System.Timers thread pool thread, not the UI thread, so handlers that
                // touch controls must marshal back to the UI. If the sprite list is empty, this
                // index throws.
                triggerChangeFrameEvent(spriteList[currFrame]);

                if (playForAndRev)
                {
                    animateForwardAndReverse();
                }
                else
                {
                    animateNormal();
                }

                // Checked after advancing, so the timer pauses once the index wraps back to 0.
                // Frame 0 is already shown before the pause, which completes one full loop.
                if (playOnce)
                {
                    if (currFrame == 0)
                        pauseAnimation();
                }
            }
        }

        protected void animateNormal()
        {
            currFrame++;

            if (currFrame >= spriteList.Count())
            {
                currFrame = 0;
            }
        }

        protected void animateForwardAndReverse()
        {
            if (reverse)
                currFrame--;
            else
                currFrame++;
            currFrame = Math.Max(0, Math.Min(currFrame, spriteList.Count() - 1));

            // Flips direction on reaching the last index or 0, so both end frames are shown once
            // per sweep. The index stays within the list, so a single frame stays at 0.
            if (currFrame >= spriteList.Count() - 1)
                reverse = true;
            else if (currFrame <= 0)
                reverse = false;
        }

        public virtual void triggerChangeFrameEvent(Picture pic)
        {
            if (frameChange != null)
            {
                frameChange(pic);
            }
        }

    }
}
