// Stand-in for the SWF player library (pumpkin.display, pumpkin.swf, pumpkin.events): clips with
// frames, children found by name, a stage, mouse events. Nothing is drawn; what a clip's graphics
// would draw is remembered so that the host can print it.
using System;
using System.Collections.Generic;
using UnityEngine;
using pumpkin.display;
using pumpkin.events;

namespace pumpkin.events
{
    public class CEvent
    {
        public string type;
        public DisplayObject target;
        public DisplayObject currentTarget;
    }

    public class MouseEvent : CEvent
    {
        public const string CLICK = "click";
        public const string MOUSE_DOWN = "mouseDown";
        public const string MOUSE_UP = "mouseUp";
        public const string MOUSE_MOVE = "mouseMove";
        public const string MOUSE_LEAVE = "mouseLeave";
        public float stageX, stageY;
        public MouseEvent(string type, float stageX, float stageY) { this.type = type; this.stageX = stageX; this.stageY = stageY; }
    }

    /// <summary>The listener type that addEventListener takes.</summary>
    public delegate void EventDispatcherCallback(MouseEvent e);
}

namespace pumpkin.display
{
    public class DisplayObject
    {
        public string name = "";
        public float x, y, rotation;
        public float scaleX = 1f, scaleY = 1f;
        public bool mouseEnabled = true;
        /// <summary>The clip's own size at scale 1: width and height report it, whatever the scale.</summary>
        public float baseWidth = 100f, baseHeight = 100f;
        public DisplayObjectContainer parent { get; internal set; }
        readonly Dictionary<string, List<EventDispatcherCallback>> listeners = new Dictionary<string, List<EventDispatcherCallback>>();

        public float width => baseWidth;
        public float height => baseHeight;

        public Stage stage { get { var p = this; while (p != null && !(p is Stage)) p = p.parent; return p as Stage; } }

        public void addEventListener(string type, EventDispatcherCallback listener)
        {
            if (!listeners.TryGetValue(type, out var l)) listeners[type] = l = new List<EventDispatcherCallback>();
            if (!l.Contains(listener)) l.Add(listener);
        }


        /// <summary>Sends the event to this clip's listeners, then to each parent's (bubbling).</summary>
        public void dispatchEvent(MouseEvent e)
        {
            e.target ??= this;
            for (DisplayObject o = this; o != null; o = o.parent)
            {
                if (!o.listeners.TryGetValue(e.type, out var l)) continue;
                e.currentTarget = o;
                foreach (var h in l.ToArray()) h(e);
            }
        }
    }

    public class DisplayObjectContainer : DisplayObject
    {
        internal readonly List<DisplayObject> children = new List<DisplayObject>();

        public DisplayObject addChild(DisplayObject child)
        {
            child.parent?.children.Remove(child);
            children.Add(child);
            child.parent = this;
            return child;
        }

        /// <summary>Removing a clip that is not a child does nothing.</summary>
        public DisplayObject removeChild(DisplayObject child)
        {
            if (child != null && children.Remove(child)) child.parent = null;
            return child;
        }

        /// <summary>The named child; the same one each time (made on first use, as the symbol holds it).</summary>
        public virtual DisplayObject getChildByName(string name)
        {
            foreach (var c in children) if (c.name == name) return c;
            return null;
        }
    }

    public class Graphics
    {
        /// <summary>What was drawn since the last clear: the textures and their rectangles.</summary>
        public readonly List<(Texture texture, Rect uv, Rect rect)> drawn = new List<(Texture, Rect, Rect)>();
        public void clear() => drawn.Clear();
        public void drawRectUV(Texture texture, Rect uv, Rect rect) => drawn.Add((texture, uv, rect));
    }

    public class Sprite : DisplayObjectContainer
    {
        public readonly Graphics graphics = new Graphics();
    }

    public class MovieClip : pumpkin.swf.MovieClipPlayer
    {
        public MovieClip(string symbol)
        {
            this.symbol = symbol;
            name = symbol.Substring(symbol.LastIndexOf(':') + 1);
            // The tab strip is three tabs tall (300), the height that the layout's comments give it
            // and that both screens' ratios are worked out from.
            if (name == "Tab") baseHeight = 300f;
        }
    }

    public class Stage : DisplayObjectContainer
    {
        public Stage() { name = "stage"; }

        /// <summary>The frame's playback: each playing clip on the stage moves on one frame.</summary>
        public void advanceFrames()
        {
            foreach (var c in Collect()) if (c is pumpkin.swf.MovieClipPlayer p && p.isPlaying) p.nextFrame();
        }

        /// <summary>Every clip on the stage, parents before children.</summary>
        public List<DisplayObject> Collect()
        {
            var all = new List<DisplayObject>();
            void Walk(DisplayObjectContainer c) { foreach (var o in c.children.ToArray()) { all.Add(o); if (o is DisplayObjectContainer d) Walk(d); } }
            Walk(this);
            return all;
        }

        /// <summary>A clip by its path of names from the stage, such as "Tab/tab_shop".</summary>
        public DisplayObject Find(string path)
        {
            DisplayObject at = this;
            foreach (var part in path.Split('/'))
            {
                DisplayObject next = null;
                if (at is DisplayObjectContainer c) foreach (var o in c.children) if (o.name == part) next = o;
                if (next == null) return null;
                at = next;
            }
            return at;
        }
    }
}

namespace pumpkin.swf
{
    public class MovieClipPlayer : Sprite
    {
        /// <summary>The SWF file and symbol this clip was made from.</summary>
        public string symbol = "";
        public int currentFrame { get; private set; } = 1;
        public bool isPlaying { get; private set; }
        public static readonly List<string> unloaded = new List<string>();

        public override DisplayObject getChildByName(string name)
        {
            var c = base.getChildByName(name);
            if (c != null) return c;
            c = new MovieClip(symbol + "/" + name) { name = name };
            addChild(c);
            // A scrolling list's art holds its numbered buttons one under another, and is as tall as they are.
            if (this.name == "scroll" && int.TryParse(name.TrimStart("abcdefghijklmnopqrstuvwxyz".ToCharArray()), out int n))
            {
                c.y = n * c.baseHeight;
                baseHeight = Math.Max(baseHeight, c.y + c.baseHeight);
            }
            return c;
        }

        public void gotoAndStop(int frame) { currentFrame = Math.Max(1, frame); isPlaying = false; }
        /// <summary>A frame given as any number (a boxed element of a script array).</summary>
        public void gotoAndStop(object frame) => gotoAndStop(Convert.ToInt32(frame));
        public void gotoAndPlay(int frame) { currentFrame = Math.Max(1, frame); isPlaying = true; }
        public void stop() { isPlaying = false; }
        public void play() { isPlaying = true; }
        internal void nextFrame() { currentFrame++; }

        public static void unloadSwf(string file) { unloaded.Add(file); }
    }
}

/// <summary>The camera behaviour that owns the stage the clips are drawn on.</summary>
public class MovieClipOverlayCameraBehaviour : MonoBehaviour
{
    public static MovieClipOverlayCameraBehaviour instance;
    public Stage stage = new Stage();
    public MovieClipOverlayCameraBehaviour() { instance = this; Engine.BeforeUpdate -= Play; Engine.BeforeUpdate += Play; }
    static void Play() => instance?.stage.advanceFrames();
}
