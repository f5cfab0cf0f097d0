/* Stands in for the kernel32, user32 and gdi32 entry points that the project's Windows unit imports. */
#define _GNU_SOURCE
#include <errno.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <malloc.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { int32_t x, y; } POINT;

static __thread uint32_t last_error;
static char mutexes[65536];

/* The calls that draw on a canvas or reach a window are done by the VCL stand-in, which hands
   them over at start-up. */
static struct {
	int32_t (*DrawEdge)(uint32_t dc, RECT *r, uint32_t edge, uint32_t flags);
	int32_t (*DrawFrameControl)(uint32_t dc, RECT *r, uint32_t type, uint32_t state);
	int32_t (*DrawText)(uint32_t dc, const char *text, int32_t count, RECT *r, uint32_t format);
	int32_t (*BitBlt)(uint32_t dest, int32_t x, int32_t y, int32_t w, int32_t h, uint32_t src, int32_t xSrc, int32_t ySrc, uint32_t rop);
	int32_t (*SendMessage)(uint32_t wnd, uint32_t msg, int32_t wParam, int32_t lParam);
	int32_t (*GetCaretPos)(POINT *p);
	uint32_t (*GetDC)(uint32_t wnd);
	int32_t (*ReleaseDC)(uint32_t wnd, uint32_t dc);
} vcl;

void SetVclCalls(const void *calls) { memcpy(&vcl, calls, sizeof vcl); }

static void set_error(uint32_t e)
{
	last_error = e;
	errno = e;
}

static short lock(int fd, int cmd, short type, off_t at)
{
	struct flock l = { .l_type = type, .l_whence = SEEK_SET, .l_start = at, .l_len = 1 };
	while (fcntl(fd, cmd, &l) < 0)
		if (errno != EINTR)
			return F_UNLCK;
	return l.l_type;
}

/* A named mutex is a file in /dev/shm; each handle holds a shared lock on its byte 1, which
   the system drops when the handle is closed or its process ends. Byte 0 serialises creation.
   Where that file can't be made, the mutex is a memory file of this handle alone: new, as for
   a name no process holds. */
intptr_t CreateMutex(void *attributes, int32_t initialOwner, const char *name)
{
	char path[4096];
	int fd, held;
	snprintf(path, sizeof path, "/dev/shm/win32-mutex-%s", name);
	for (char *p = path + 9; *p; p++)
		if (*p == '/' || *p == '\\')
			*p = '_';
	fd = open(path, O_RDWR | O_CLOEXEC);
	if (fd < 0)
		fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
	if (fd < 0)
		fd = memfd_create(name, MFD_CLOEXEC);
	if (fd < 0 || fd >= (int)sizeof mutexes) {
		if (fd >= 0)
			close(fd);
		set_error(5);
		return 0;
	}
	fchmod(fd, 0666);
	lock(fd, F_OFD_SETLKW, F_WRLCK, 0);
	held = lock(fd, F_OFD_GETLK, F_WRLCK, 1) != F_UNLCK;
	lock(fd, F_OFD_SETLK, F_RDLCK, 1);
	lock(fd, F_OFD_SETLK, F_UNLCK, 0);
	mutexes[fd] = 1;
	set_error(held ? 183 : 0);
	return fd;
}

int32_t CloseHandle(int32_t h)
{
	if (h <= 0 || h >= (int32_t)sizeof mutexes || !mutexes[h]) {
		set_error(6);
		return 0;
	}
	mutexes[h] = 0;
	close(h);
	return 1;
}

uint32_t GetLastError(void) { return last_error; }

int32_t BitBlt(uint32_t dest, int32_t x, int32_t y, int32_t w, int32_t h, uint32_t src, int32_t xSrc, int32_t ySrc, uint32_t rop) { return vcl.BitBlt(dest, x, y, w, h, src, xSrc, ySrc, rop); }
uint32_t CreateRectRgn(int32_t left, int32_t top, int32_t right, int32_t bottom) { return 1; }
int32_t DeleteObject(uint32_t obj) { return 1; }
int32_t ExtSelectClipRgn(uint32_t dc, uint32_t rgn, int32_t mode) { return 2; }
int32_t SelectClipRgn(uint32_t dc, uint32_t rgn) { return 2; }
uint32_t SetBkColor(uint32_t dc, uint32_t color) { return 0xFFFFFF; }
int32_t SetMiterLimit(uint32_t dc, float limit, float *old) { return 1; }
uint32_t SetTextColor(uint32_t dc, uint32_t color) { return 0; }

int32_t InflateRect(RECT *r, int32_t dx, int32_t dy)
{
	r->left -= dx;
	r->top -= dy;
	r->right += dx;
	r->bottom += dy;
	return 1;
}

int32_t DrawText(uint32_t dc, const char *text, int32_t count, RECT *r, uint32_t format) { return vcl.DrawText(dc, text, count, r, format); }
int32_t DrawEdge(uint32_t dc, RECT *r, uint32_t edge, uint32_t flags) { return vcl.DrawEdge(dc, r, edge, flags); }

int32_t DrawFrameControl(uint32_t dc, RECT *r, uint32_t type, uint32_t state)
{
	int32_t result = vcl.DrawFrameControl(dc, r, type, state);
	if (state & 0x2000)
		InflateRect(r, -2, -2);
	return result;
}

uint32_t RegisterClipboardFormat(const char *name)
{
	uint32_t h = 0;
	while (*name)
		h = h * 31 + (unsigned char)*name++;
	return 0xC000 + h % 0x4000;
}

int32_t GetCaretPos(POINT *p) { return vcl.GetCaretPos(p); }
/* A window's device context is the VCL stand-in's. The screen's is a 1x1 GDI+ bitmap graphics
   copied below 2 GB, so that the 32-bit handle reaches it through Graphics.FromHdc as the canvas
   handles do. */
uint32_t GetDC(uint32_t wnd)
{
	static uint32_t dc;
	struct { uint32_t version; void *callback; int32_t noThread, noCodecs; } input = { 1 };
	uintptr_t token;
	void *gdip, *bitmap, *graphics, *low;
	if (wnd)
		return vcl.GetDC(wnd);
	if (dc || !(gdip = dlopen("libgdiplus.so.0", RTLD_NOW)))
		return dc;
	int (*startup)(uintptr_t *, void *, void *) = dlsym(gdip, "GdiplusStartup");
	int (*create)(int, int, int, int, void *, void **) = dlsym(gdip, "GdipCreateBitmapFromScan0");
	int (*context)(void *, void **) = dlsym(gdip, "GdipGetImageGraphicsContext");
	if (startup(&token, &input, 0) || create(1, 1, 0, 0x26200A, 0, &bitmap) || context(bitmap, &graphics))
		return 0;
	low = mmap(0, 4096, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, 0);
	memcpy(low, graphics, malloc_usable_size(graphics));
	return dc = (uint32_t)(uintptr_t)low;
}

int32_t ReleaseDC(uint32_t wnd, uint32_t dc) { return wnd ? vcl.ReleaseDC(wnd, dc) : 1; }
intptr_t SendMessage(intptr_t wnd, uint32_t msg, intptr_t wParam, intptr_t lParam) { return vcl.SendMessage(wnd, msg, wParam, lParam); }
