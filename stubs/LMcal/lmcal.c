/* Stand-in for LMcal.dll, the native renderer of the booking calendar (SulCalndrControl), built to libLMcal.so.
   A renderer is not rebuilt: this keeps, per handle, the rooms, bookings and allocations and the view (the
   three-month window, the first day and room shown, the zoom, the display mode), answers the hit tests
   (LMcal_Where2, LMcal_WhereTxtGet) from that view, and draws nothing. The grid: room labels left of calX, a
   header above calY, below it one row per room shown (the cell size high), right of calX one column per day
   (the cell size widened by the zoom). The hit tests cover the whole panel right of minX and below calY, whatever
   its size now: the real renderer follows the panel's window, while the size given at load is the designer's.
   Every call ignores a NULL handle. */
#define _DEFAULT_SOURCE
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct { char *no, *type; } Room;
typedef struct { int folio; char *room, *txt; long a, d; } Book; /* days a .. d-1 */
typedef struct { char *room; long a, e; } Aloc;                  /* days a .. e */
typedef struct { char rmno[777], txt[777]; } Details;
typedef struct {
    int minX, calX, calY, cell, zoom, mode, first, home, room;
    long start, days;                       /* the window: its first day and its length; home: the centre month's first */
    char type[777];                         /* the room type shown in mode 1 */
    Room *rooms; int nrooms;
    Book *books; int nbooks;
    Aloc *alocs; int nalocs;
    Details det;
} Cal;

static long dayno(int y, int m, int d)
{
    struct tm t = {0};
    t.tm_year = y - 1900; t.tm_mon = m - 1; t.tm_mday = d; t.tm_hour = 12;
    return (long)(timegm(&t) / 86400);
}

static char *dup(const char *s) { return strdup(s ? s : ""); }
static void copy(char *to, const char *s) { strncpy(to, s ? s : "", 776); to[776] = 0; }
static int clamp(int v, int lo, int hi) { v = v > hi ? hi : v; return v < lo ? lo : v; }
#define GROW(arr, n) (arr = realloc(arr, (n + 1) * sizeof *arr), &arr[n++])

static void drop_months(Cal *c)
{
    for (int i = 0; i < c->nbooks; i++) { free(c->books[i].room); free(c->books[i].txt); }
    for (int i = 0; i < c->nalocs; i++) free(c->alocs[i].room);
    c->nbooks = c->nalocs = 0;
}

void LMcal_RoomsClear(Cal *c)
{
    if (!c) return;
    for (int i = 0; i < c->nrooms; i++) { free(c->rooms[i].no); free(c->rooms[i].type); }
    c->nrooms = c->room = 0;
}

void *LMcal_DllLoad(void *hWnd, int lines, int minX, int maxX, int minY, int maxY, int calX, int calY)
{
    Cal *c = calloc(1, sizeof(Cal));
    c->minX = minX; c->calX = calX; c->calY = calY; c->cell = 25;
    return c;
}

void LMcal_DllDrop(Cal *c)
{
    if (!c) return;
    drop_months(c); LMcal_RoomsClear(c);
    free(c->books); free(c->alocs); free(c->rooms); free(c);
}

void LMcal_DllChangeRooms(Cal *c, int rooms) { }

void LMcal_RoomAdd(Cal *c, const char *no, const char *desc, const char *type, const char *txt, int rb, int dl, int db)
{
    if (!c) return;
    Room *r = GROW(c->rooms, c->nrooms);
    r->no = dup(no); r->type = dup(type);
}

/* Loads the window from the month before centreM/centreY to the month after; bookings and allocations start afresh. */
int LMcal_MnthsLoad(Cal *c, int m, int y)
{
    if (!c) return 0;
    drop_months(c);
    c->start = dayno(y, m - 1, 1);
    c->days = dayno(y, m + 2, 1) - c->start;
    c->first = c->home = (int)(dayno(y, m, 1) - c->start);
    return 0;
}

int LMcal_MnthsRedraw(Cal *c, int redraw) { return c ? 1 : 0; }

int LMcal_BookAdd(Cal *c, int folio, const char *room, int aM, int aD, int aY, int dM, int dD, int dY,
                  const char *label, const char *txt, int italic, int bigr, int bold, int lRGB, int bRGB)
{
    if (!c) return 1;
    Book *b = GROW(c->books, c->nbooks);
    b->folio = folio; b->room = dup(room); b->txt = dup(txt);
    b->a = dayno(aY, aM, aD); b->d = dayno(dY, dM, dD);
    return 0;
}

void LMcal_AlocAdd(Cal *c, const char *room, int y1, int m1, int d1, int y2, int m2, int d2)
{
    if (!c) return;
    Aloc *a = GROW(c->alocs, c->nalocs);
    a->room = dup(room); a->a = dayno(y1, m1, d1); a->e = dayno(y2, m2, d2);
}

static int colw(Cal *c) { return clamp(c->cell + 4 * c->zoom, 8, 64); }
static int days(Cal *c, int n) { if (c) c->first = clamp(c->first + n, 0, (int)c->days - 1); return 0; }
int LMcal_ZoomIn(Cal *c) { if (c && colw(c) < 64) c->zoom++; return 0; }
void LMcal_ZoomOut(Cal *c) { if (c && colw(c) > 8) c->zoom--; }
void LMcal_ZoomReset(Cal *c) { if (c) { c->zoom = c->room = 0; c->first = c->home; } }
int LMcal_WeekLeft(Cal *c) { return days(c, -7); }
int LMcal_WeekRight(Cal *c) { return days(c, 7); }
int LMcal_DayLeft(Cal *c) { return days(c, -1); }
int LMcal_DayRight(Cal *c) { return days(c, 1); }

static int shown(Cal *c, int i) { return c->mode != 1 || strcmp(c->rooms[i].type, c->type) == 0; }
static int nshown(Cal *c) { int n = 0; for (int i = 0; i < c->nrooms; i++) n += shown(c, i); return n; }
int LMcal_RoomUp(Cal *c, int n) { if (c) c->room = clamp(c->room - n, 0, nshown(c) - 1); return 0; }
int LMcal_RoomDown(Cal *c, int n) { if (c) c->room = clamp(c->room + n, 0, nshown(c) - 1); return 0; }

void LMcal_DispModeSet(Cal *c, int mode, const char *type)
{
    if (!c) return;
    c->mode = mode; copy(c->type, type); c->room = 0;
}

void LMcal_DispFeelSet(Cal *c, int do3D, int size) { if (c) c->cell = clamp(size, 8, 64); }
void LMcal_PutText(Cal *c, const char *txt) { }
void LMcal_WhereDrag(Cal *c, int start) { }

/* What is at x, y: 6 a booking (with its day) or a room label (no day), 4 a free day of a room, 0 nothing. */
int LMcal_Where2(Cal *c, int x, int y, int *folio, Details **details, int *D, int *M, int *Y, const char *avstr)
{
    *folio = -1; *details = NULL; *D = *M = *Y = 0;
    if (!c || x < c->minX || y < c->calY) return 0;
    int row = (y - c->calY) / c->cell + c->room, i = 0;
    for (; i < c->nrooms; i++)
        if (shown(c, i) && row-- == 0) break;
    if (i == c->nrooms) return 0;
    Room *r = &c->rooms[i];
    *details = &c->det;
    copy(c->det.rmno, r->no);
    if (x < c->calX) { copy(c->det.txt, r->type); return 6; }
    long day = c->first + (x - c->calX) / colw(c);
    if (day >= c->days) { *details = NULL; return 0; }
    time_t s = (time_t)(c->start + day) * 86400 + 43200;
    struct tm t; gmtime_r(&s, &t);
    *D = t.tm_mday; *M = t.tm_mon + 1; *Y = t.tm_year + 1900;
    for (int b = 0; b < c->nbooks; b++)
        if (strcmp(c->books[b].room, r->no) == 0 && c->books[b].a <= c->start + day && c->start + day < c->books[b].d)
        {
            *folio = c->books[b].folio; copy(c->det.txt, c->books[b].txt);
            return 6;
        }
    copy(c->det.txt, "");
    return 4;
}

int LMcal_WhereTxtGet(Details *d, char *rmno, char *txt)
{
    if (!d) return 0;
    strcpy(rmno, d->rmno); strcpy(txt, d->txt);
    return 1;
}
