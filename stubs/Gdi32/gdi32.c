/*
 * Stand-in for the Windows GDI (gdi32.dll) under Mono on Linux.
 *
 * Pelravel's charts (CBarChart, CExtendedBarChart, CPieChart3D) double-buffer through
 * CreateCompatibleDC, SelectObject, BitBlt, CreateCompatibleBitmap, DeleteDC and DeleteObject.
 * Mono has no gdi32, and under Mono a Graphics' HDC (Graphics.GetHdc) is libgdiplus' own
 * GpGraphics, and an HBITMAP (Bitmap.GetHbitmap) is a GpBitmap. This library gives those six
 * calls the same meaning on top of libgdiplus and cairo:
 *   - a memory DC is a GpGraphics over a bitmap of its own, as large as the DC it is made
 *     compatible with, so Graphics.FromHdc(memoryDC) draws into that bitmap;
 *   - SelectObject copies the selected bitmap into the memory DC's bitmap;
 *   - BitBlt (SRCCOPY) copies pixels from the source DC's surface onto the target DC's surface.
 * Built by build.sh; IXLEVEX.exe.config maps gdi32.dll to it (dllmap).
 */
#include <stdlib.h>
#include <pthread.h>

typedef void GpGraphics;
typedef void GpImage;
typedef struct _cairo cairo_t;
typedef struct _cairo_surface cairo_surface_t;

/* libgdiplus */
int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, unsigned char *scan0, GpImage **bitmap);
int GdipGetImageGraphicsContext(GpImage *image, GpGraphics **graphics);
int GdipDeleteGraphics(GpGraphics *graphics);
int GdipDisposeImage(GpImage *image);
int GdipGetImageWidth(GpImage *image, unsigned int *width);
int GdipGetImageHeight(GpImage *image, unsigned int *height);
int GdipSetCompositingMode(GpGraphics *graphics, int mode);
int GdipDrawImageRectI(GpGraphics *graphics, GpImage *image, int x, int y, int width, int height);

/* cairo */
cairo_surface_t *cairo_get_target(cairo_t *cr);
void cairo_surface_flush(cairo_surface_t *surface);
int cairo_surface_get_type(cairo_surface_t *surface);
int cairo_image_surface_get_width(cairo_surface_t *surface);
int cairo_image_surface_get_height(cairo_surface_t *surface);
int cairo_xlib_surface_get_width(cairo_surface_t *surface);
int cairo_xlib_surface_get_height(cairo_surface_t *surface);
void cairo_save(cairo_t *cr);
void cairo_restore(cairo_t *cr);
void cairo_identity_matrix(cairo_t *cr);
void cairo_reset_clip(cairo_t *cr);
void cairo_new_path(cairo_t *cr);
void cairo_set_operator(cairo_t *cr, int op);
void cairo_set_source_surface(cairo_t *cr, cairo_surface_t *surface, double x, double y);
void cairo_rectangle(cairo_t *cr, double x, double y, double width, double height);
void cairo_fill(cairo_t *cr);

#define PixelFormat32bppARGB 0x26200A
#define CompositingModeSourceOver 0
#define CompositingModeSourceCopy 1
#define CAIRO_OPERATOR_SOURCE 1
#define CAIRO_SURFACE_TYPE_IMAGE 0
#define CAIRO_SURFACE_TYPE_XLIB 3
#define SRCCOPY 0x00CC0020

/* The head of libgdiplus' GpGraphics: the backend, then its cairo context. */
typedef struct { int backend; cairo_t *ct; } GraphicsHead;

typedef struct MemoryDC {
	GpGraphics *dc;
	GpImage *surface;   /* the DC's own bitmap */
	void *selected;     /* the object last selected into it */
	struct MemoryDC *next;
} MemoryDC;

static MemoryDC *dcs;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static MemoryDC *find_dc(void *hdc)
{
	MemoryDC *m;
	for (m = dcs; m && m->dc != hdc; m = m->next)
		;
	return m;
}

/* The DC's graphics is busy while its HDC is out, so its size is read from its cairo surface. */
static void dc_size(void *hdc, int *width, int *height)
{
	cairo_surface_t *s;
	*width = *height = 0;
	if (!hdc)
		return;
	s = cairo_get_target(((GraphicsHead *)hdc)->ct);
	if (cairo_surface_get_type(s) == CAIRO_SURFACE_TYPE_IMAGE) {
		*width = cairo_image_surface_get_width(s);
		*height = cairo_image_surface_get_height(s);
	} else if (cairo_surface_get_type(s) == CAIRO_SURFACE_TYPE_XLIB) {
		*width = cairo_xlib_surface_get_width(s);
		*height = cairo_xlib_surface_get_height(s);
	}
}

void *CreateCompatibleDC(void *hdc)
{
	int width, height;
	MemoryDC *m;
	dc_size(hdc, &width, &height);
	if (width < 1 || height < 1)
		width = height = 1;
	m = calloc(1, sizeof *m);
	if (!m)
		return NULL;
	if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppARGB, NULL, &m->surface) != 0 ||
	    GdipGetImageGraphicsContext(m->surface, &m->dc) != 0) {
		if (m->surface)
			GdipDisposeImage(m->surface);
		free(m);
		return NULL;
	}
	m->selected = m->surface;
	pthread_mutex_lock(&lock);
	m->next = dcs;
	dcs = m;
	pthread_mutex_unlock(&lock);
	return m->dc;
}

int DeleteDC(void *hdc)
{
	MemoryDC **p, *m = NULL;
	pthread_mutex_lock(&lock);
	for (p = &dcs; *p; p = &(*p)->next)
		if ((*p)->dc == hdc) {
			m = *p;
			*p = m->next;
			break;
		}
	pthread_mutex_unlock(&lock);
	if (!m)
		return 0;
	GdipDeleteGraphics(m->dc);
	GdipDisposeImage(m->surface);
	free(m);
	return 1;
}

void *SelectObject(void *hdc, void *obj)
{
	MemoryDC *m;
	void *previous;
	unsigned int w = 0, h = 0;
	pthread_mutex_lock(&lock);
	m = find_dc(hdc);
	pthread_mutex_unlock(&lock);
	if (!m || !obj || GdipGetImageWidth(obj, &w) != 0 || GdipGetImageHeight(obj, &h) != 0)
		return NULL;
	GdipSetCompositingMode(m->dc, CompositingModeSourceCopy);
	GdipDrawImageRectI(m->dc, obj, 0, 0, (int)w, (int)h);
	GdipSetCompositingMode(m->dc, CompositingModeSourceOver);
	previous = m->selected;
	m->selected = obj;
	return previous;
}

void *CreateCompatibleBitmap(void *hdc, int width, int height)
{
	GpImage *bitmap = NULL;
	if (width < 1 || height < 1)
		width = height = 1;
	if (GdipCreateBitmapFromScan0(width, height, 0, PixelFormat32bppARGB, NULL, &bitmap) != 0)
		return NULL;
	return bitmap;
}

int DeleteObject(void *obj)
{
	MemoryDC *m;
	int selected = 0;
	if (!obj)
		return 0;
	pthread_mutex_lock(&lock);
	for (m = dcs; m; m = m->next)
		if (m->selected == obj)
			selected = 1;
	pthread_mutex_unlock(&lock);
	/* as in GDI, an object still selected into a DC is not deleted */
	if (selected)
		return 0;
	return GdipDisposeImage(obj) == 0;
}

int BitBlt(void *hdcDest, int x, int y, int width, int height, void *hdcSrc, int x1, int y1, unsigned int rop)
{
	cairo_t *dst, *src;
	cairo_surface_t *from;
	if (!hdcDest || !hdcSrc || rop != SRCCOPY)
		return 0;
	dst = ((GraphicsHead *)hdcDest)->ct;
	src = ((GraphicsHead *)hdcSrc)->ct;
	from = cairo_get_target(src);
	cairo_surface_flush(from);
	cairo_save(dst);
	cairo_identity_matrix(dst);
	cairo_reset_clip(dst);
	cairo_new_path(dst);
	cairo_set_operator(dst, CAIRO_OPERATOR_SOURCE);
	cairo_set_source_surface(dst, from, x - x1, y - y1);
	cairo_rectangle(dst, x, y, width, height);
	cairo_fill(dst);
	cairo_restore(dst);
	cairo_surface_flush(cairo_get_target(dst));
	return 1;
}
