/*
 * Stand-in for the few Windows API functions (user32.dll, gdi32.dll) that Fclock calls, for Mono
 * on Linux with X11. It is not Windows' window manager: it keeps device contexts, their selected
 * bitmaps and each window's extended style, and UpdateLayeredWindow writes the selected bitmap's
 * pixels into the form's X11 window. No window moves, no input shaping.
 * Built by src/Fclock.csproj and mapped to by the dllmap entries in src/App.config.
 */
#include <stdint.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

/* libgdiplus: under Mono, Bitmap.GetHbitmap returns a GpBitmap (a copy of the bitmap). */
typedef struct { uint32_t Width, Height; int32_t Stride; int32_t PixelFormat; void *Scan0; uintptr_t Reserved; } BitmapData;
typedef struct { int32_t X, Y, Width, Height; } GpRect;
int GdipBitmapLockBits(void *bitmap, const GpRect *rect, uint32_t flags, int32_t format, BitmapData *data);
int GdipBitmapUnlockBits(void *bitmap, BitmapData *data);
int GdipDisposeImage(void *image);
#define ImageLockModeRead 1
#define PixelFormat32bppARGB 0x26200A

typedef struct { void *bitmap; } DC;
typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t cx, cy; } SIZE;
typedef struct { uint8_t BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; } BLENDFUNCTION;
typedef struct WindowLong { uintptr_t hwnd; int32_t index, value; struct WindowLong *next; } WindowLong;

static Display *display;
static XErrorHandler previous_handler;
static WindowLong *window_longs;

/* Errors on this library's own connection (such as a window that is already gone) are ignored;
 * Xlib's default handler would end the process. */
static int ignore_own_errors(Display *d, XErrorEvent *e)
{
	return d == display || !previous_handler ? 0 : previous_handler(d, e);
}

DC *GetDC(void *hwnd) { return calloc(1, sizeof(DC)); }
int32_t ReleaseDC(void *hwnd, DC *dc) { free(dc); return 1; }
DC *CreateCompatibleDC(DC *dc) { return calloc(1, sizeof(DC)); }
int32_t DeleteDC(DC *dc) { free(dc); return 1; }
int32_t DeleteObject(void *bitmap) { return bitmap && GdipDisposeImage(bitmap) == 0; }

void *SelectObject(DC *dc, void *bitmap)
{
	void *previous = dc->bitmap;
	dc->bitmap = bitmap;
	return previous;
}

int32_t UpdateLayeredWindow(uintptr_t hwnd, DC *dst, POINT *dst_pos, SIZE *size, DC *src, POINT *src_pos,
	uint32_t key, BLENDFUNCTION *blend, uint32_t flags)
{
	GpRect rect = { src_pos->x, src_pos->y, size->cx, size->cy };
	XWindowAttributes attrs;
	BitmapData data;
	if (!display)
	{
		if (!(display = XOpenDisplay(NULL)))
			return 0;
		previous_handler = XSetErrorHandler(ignore_own_errors);
	}
	if (!src->bitmap || !XGetWindowAttributes(display, hwnd, &attrs))
		return 0;
	if (GdipBitmapLockBits(src->bitmap, &rect, ImageLockModeRead, PixelFormat32bppARGB, &data) != 0)
		return 0;

	XImage *image = XCreateImage(display, attrs.visual, attrs.depth, ZPixmap, 0, NULL, size->cx, size->cy, 32, 0);
	image->data = malloc((size_t)image->bytes_per_line * size->cy);
	for (int y = 0; y < size->cy; y++)
	{
		uint32_t *row = (uint32_t *)((char *)data.Scan0 + (intptr_t)y * data.Stride);
		for (int x = 0; x < size->cx; x++)
		{
			/* Each pixel's alpha is scaled by SourceConstantAlpha, then blended over black; the
			 * window's visual is taken to be 24-bit TrueColor (Xvfb's default). */
			uint32_t a = (row[x] >> 24) * blend->SourceConstantAlpha / 255;
			uint32_t r = ((row[x] >> 16) & 0xff) * a / 255, g = ((row[x] >> 8) & 0xff) * a / 255, b = (row[x] & 0xff) * a / 255;
			XPutPixel(image, x, y, r << 16 | g << 8 | b);
		}
	}
	GdipBitmapUnlockBits(src->bitmap, &data);

	GC gc = XCreateGC(display, hwnd, 0, NULL);
	XPutImage(display, hwnd, gc, image, 0, 0, 0, 0, size->cx, size->cy);
	XFreeGC(display, gc);
	XDestroyImage(image);
	XFlush(display);
	return 1;
}

static WindowLong *find_window_long(uintptr_t hwnd, int32_t index)
{
	for (WindowLong *w = window_longs; w; w = w->next)
		if (w->hwnd == hwnd && w->index == index)
			return w;
	WindowLong *w = calloc(1, sizeof(WindowLong));
	w->hwnd = hwnd;
	w->index = index;
	w->next = window_longs;
	return window_longs = w;
}

int32_t GetWindowLong(uintptr_t hwnd, int32_t index) { return find_window_long(hwnd, index)->value; }

int32_t SetWindowLong(uintptr_t hwnd, int32_t index, int32_t value)
{
	WindowLong *w = find_window_long(hwnd, index);
	int32_t previous = w->value;
	w->value = value;
	return previous;
}
