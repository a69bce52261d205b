/*
 * Stand-in for the camera maker's native SDK library (CDSDK.dll), built as libCDSDK.so,
 * which Mono loads for [DllImport("CDSDK.dll")]. No camera or SDK can be had here: the
 * camera is a folder, named by the environment variable CDSDK_CAMERA, and that folder is
 * its memory card (DCIM/100CANON/IMG_0001.JPG ...). Only the functions that cdAPI
 * declares are here, with structs laid out as cdType marshals them.
 */
#include <dirent.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <unistd.h>

typedef uint32_t cdError;
#define cdOK 0x0000
#define cdHANDLE_NOT_FOUND 0x0C0000F2
#define cdPROTECTION_VIOLATION 0x0C000009
#define cdINVALID_PARAMETER 0x0060
#define cdINVALID_HANDLE 0x0061
#define cdINVALID_POINTER 0x0062
/* the stand-in's own codes: end of an enumeration, a file that can't be read or written */
#define STUB_ENUM_END 0x0C0000F3
#define STUB_IO_ERROR 0x0C0000F4

#define cdIMG_PROP_ROTATION_ANGLE 0x08001800
#define cdEVENT_CAMERA_SHUTDOWN 0x08040012

typedef struct { uint16_t Size, MajorVersion, MinorVersion, ReleaseVersion; char chVersion[32]; } cdVersionInfo;
typedef struct {
    uint32_t SourceType, rsrvd;
    char Name[64], NameInOS[64];
    uint32_t PortType;
    union {
        struct { uint32_t DataType; uint16_t DeviceInternalName[128]; } STI;
        struct { uint32_t DataType; char szLaunchedDeviceName[512]; } WIA;
        struct { uint32_t ModelID; char szLaunchedDeviceName[76]; } rsrvd;
    } u;
} cdSourceInfo;
typedef struct { uint16_t HWtype; int32_t isRemoveable; uint64_t TotalSpace, FreeSpace; char Name[64]; } cdVolumeInfo;
typedef struct {
    uint32_t Type, Attributes, TimeStamp;
    char Name[512];
    uint32_t Size, numThumbnail, numPicture, numMovie, numSound;
} cdItemInfo;
typedef struct { uint32_t Type; char *lpszFileName; } cdStgMedium;
typedef uint32_t (*cdEventCallbackFunction)(uint32_t EventID, const char *pData, uint32_t DataSize, uint32_t Context);
typedef void (*cdProgressCallbackFunction)(uint32_t Progress, uint16_t Status, uint32_t Context);

/* Every handle is a small number: an index into one table, plus one */
enum kind { FREE, ENUM, SOURCE, VOLUME, ITEM, STREAM, PROPS };
typedef struct {
    enum kind kind;
    char *path;      /* ITEM, STREAM, SOURCE: the file or folder */
    char **list;     /* ENUM: the paths it hands out */
    int count, pos, of;  /* ENUM: size, place, and the kind it hands out */
} handle;

static handle *table;
static int tableSize;
static int started;
static char cameraPath[4096];
static cdEventCallbackFunction eventFunc;
static uint32_t eventContext;
static pthread_t watcher;
static volatile int watching;

static uint32_t newHandle(enum kind k, const char *path)
{
    int i;
    for (i = 0; i < tableSize && table[i].kind != FREE; i++)
        ;
    if (i == tableSize) {
        table = realloc(table, sizeof(handle) * (tableSize = tableSize * 2 + 16));
        memset(table + i, 0, sizeof(handle) * (tableSize - i));
    }
    table[i].kind = k;
    table[i].path = path ? strdup(path) : NULL;
    return i + 1;
}

static handle *get(uint32_t h, enum kind k)
{
    return (h >= 1 && h <= (uint32_t)tableSize && table[h - 1].kind == k) ? &table[h - 1] : NULL;
}

static void freeHandle(handle *p)
{
    int i;
    for (i = 0; i < p->count; i++)
        free(p->list[i]);
    free(p->list);
    free(p->path);
    memset(p, 0, sizeof(*p));
}

/* an item handle for a path: the same path keeps its handle */
static uint32_t itemHandle(const char *path)
{
    int i;
    for (i = 0; i < tableSize; i++)
        if (table[i].kind == ITEM && strcmp(table[i].path, path) == 0)
            return i + 1;
    return newHandle(ITEM, path);
}

static int isDir(const char *path)
{
    struct stat st;
    return stat(path, &st) == 0 && S_ISDIR(st.st_mode);
}

static const char *camera(void)
{
    const char *p = getenv("CDSDK_CAMERA");
    return (p && isDir(p)) ? p : NULL;
}

static int hasExt(const char *name, const char *ext)
{
    const char *dot = strrchr(name, '.');
    return dot && strcasecmp(dot, ext) == 0;
}

static int isMovie(const char *name)
{
    return hasExt(name, ".AVI") || hasExt(name, ".MOV");
}

/* the sound memo beside a file: same stem, .WAV; NULL where there is none */
static char *memoOf(const char *path)
{
    char *memo = malloc(strlen(path) + 5), *dot, *slash;
    strcpy(memo, path);
    dot = strrchr(memo, '.');
    slash = strrchr(memo, '/');
    if (dot && (!slash || dot > slash))
        *dot = 0;
    strcat(memo, ".WAV");
    if (strcmp(memo, path) != 0 && access(memo, F_OK) == 0)
        return memo;
    strcpy(memo + strlen(memo) - 4, ".wav");
    if (strcmp(memo, path) != 0 && access(memo, F_OK) == 0)
        return memo;
    free(memo);
    return NULL;
}

/* a .WAV that another file of the same stem has as its memo */
static int isMemo(const char *dir, const char *name)
{
    DIR *d;
    struct dirent *e;
    size_t stem = strrchr(name, '.') - name;
    int found = 0;
    if (!hasExt(name, ".WAV") || !(d = opendir(dir)))
        return 0;
    while (!found && (e = readdir(d)))
        found = strcmp(e->d_name, name) != 0 && strncmp(e->d_name, name, stem) == 0
            && e->d_name[stem] == '.' && strchr(e->d_name + stem + 1, '.') == NULL;
    closedir(d);
    return found;
}

static char *join(const char *dir, const char *name)
{
    char *p = malloc(strlen(dir) + strlen(name) + 2);
    sprintf(p, "%s/%s", dir, name);
    return p;
}

static void add(handle *e, char *path)
{
    e->list = realloc(e->list, sizeof(char *) * (e->count + 1));
    e->list[e->count++] = path;
}

static int byName(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* the entries of a folder (images 0), or the files in its sub-folders less the memos
   (images 2; 1 inside a sub-folder), in name order */
static void list(handle *e, const char *dir, int images)
{
    DIR *d = opendir(dir);
    struct dirent *de;
    while (d && (de = readdir(d))) {
        char *path;
        if (de->d_name[0] == '.')
            continue;
        path = join(dir, de->d_name);
        if (images == 0 || (images == 1 && !isDir(path) && !isMemo(dir, de->d_name)))
            add(e, path);
        else {
            if (images == 2 && isDir(path))
                list(e, path, 1);
            free(path);
        }
    }
    if (d)
        closedir(d);
    if (images != 1)
        qsort(e->list, e->count, sizeof(char *), byName);
}

static cdError startEnum(enum kind of, uint32_t *hEnum, handle **e)
{
    if (!hEnum)
        return cdINVALID_POINTER;
    *hEnum = newHandle(ENUM, NULL);
    *e = get(*hEnum, ENUM);
    (*e)->of = of;
    return cdOK;
}

static cdError next(uint32_t hEnum, enum kind of, uint32_t *h)
{
    handle *e = get(hEnum, ENUM);
    if (!e || e->of != of)
        return cdINVALID_HANDLE;
    if (!h)
        return cdINVALID_POINTER;
    if (e->pos >= e->count)
        return STUB_ENUM_END;
    *h = of == ITEM ? itemHandle(e->list[e->pos]) : newHandle(of, e->list[e->pos]);
    e->pos++;
    return cdOK;
}

static cdError release(uint32_t h, enum kind k)
{
    handle *p = get(h, k);
    if (!p)
        return cdINVALID_HANDLE;
    freeHandle(p);
    return cdOK;
}

cdError CDStartSDK(cdVersionInfo *pVersion, uint32_t Option)
{
    if (!pVersion)
        return cdINVALID_POINTER;
    started = 1;
    return cdOK;
}

cdError CDGetSDKVersion(cdVersionInfo *pVersion)
{
    if (!pVersion)
        return cdINVALID_POINTER;
    pVersion->MajorVersion = 7;
    pVersion->MinorVersion = 1;
    pVersion->ReleaseVersion = 0;
    snprintf(pVersion->chVersion, sizeof(pVersion->chVersion), "7.1.0 stand-in");
    return cdOK;
}

cdError CDFinishSDK(void)
{
    if (!started)
        return cdINVALID_HANDLE;
    started = 0;
    return cdOK;
}

cdError CDEnumDeviceReset(uint32_t Kind, uint32_t *hEnum)
{
    handle *e;
    cdError err = startEnum(SOURCE, hEnum, &e);
    if (err == cdOK && camera())
        add(e, strdup(camera()));
    return err;
}

cdError CDGetDeviceCount(uint32_t hEnum, uint32_t *Count)
{
    handle *e = get(hEnum, ENUM);
    if (!e)
        return cdINVALID_HANDLE;
    if (!Count)
        return cdINVALID_POINTER;
    *Count = e->count;
    return cdOK;
}

cdError CDEnumDeviceNext(uint32_t hEnum, cdSourceInfo *pSourceInfo)
{
    handle *e = get(hEnum, ENUM);
    const char *name;
    if (!e || e->of != SOURCE)
        return cdINVALID_HANDLE;
    if (!pSourceInfo)
        return cdINVALID_POINTER;
    if (e->pos >= e->count)
        return STUB_ENUM_END;
    name = strrchr(e->list[e->pos], '/');
    memset(pSourceInfo, 0, sizeof(*pSourceInfo));
    snprintf(pSourceInfo->Name, sizeof(pSourceInfo->Name), "%s", name && name[1] ? name + 1 : e->list[e->pos]);
    snprintf(pSourceInfo->NameInOS, sizeof(pSourceInfo->NameInOS), "%s", e->list[e->pos]);
    e->pos++;
    return cdOK;
}

cdError CDEnumDeviceRelease(uint32_t hEnum)
{
    return release(hEnum, ENUM);
}

/* while the source is open, tells the callback once when the camera's folder is gone */
static void *watch(void *arg)
{
    while (watching) {
        if (!isDir(cameraPath)) {
            if (eventFunc)
                eventFunc(cdEVENT_CAMERA_SHUTDOWN, NULL, 0, eventContext);
            break;
        }
        usleep(200000);
    }
    return NULL;
}

cdError CDOpenSource(cdSourceInfo *pSourceInfo, uint32_t *hSource)
{
    if (!pSourceInfo || !hSource)
        return cdINVALID_POINTER;
    if (!started || !camera())
        return cdHANDLE_NOT_FOUND;
    snprintf(cameraPath, sizeof(cameraPath), "%s", camera());
    *hSource = newHandle(SOURCE, cameraPath);
    watching = 1;
    pthread_create(&watcher, NULL, watch, NULL);
    return cdOK;
}

cdError CDCloseSource(uint32_t hSource)
{
    cdError err = release(hSource, SOURCE);
    if (err == cdOK) {
        watching = 0;
        pthread_join(watcher, NULL);
        eventFunc = NULL;
    }
    return err;
}

cdError CDRegisterEventCallbackFunction(uint32_t hSource, cdEventCallbackFunction pFunc, uint32_t Context, uint32_t *hFunc)
{
    if (!get(hSource, SOURCE))
        return cdINVALID_HANDLE;
    if (!pFunc || !hFunc)
        return cdINVALID_POINTER;
    eventContext = Context;
    eventFunc = pFunc;
    *hFunc = 1;
    return cdOK;
}

cdError CDLockUI(uint32_t hSource)
{
    return get(hSource, SOURCE) ? cdOK : cdINVALID_HANDLE;
}

cdError CDUnlockUI(uint32_t hSource)
{
    return get(hSource, SOURCE) ? cdOK : cdINVALID_HANDLE;
}

cdError CDEnumVolumeReset(uint32_t hSource, uint32_t *hEnum)
{
    handle *s = get(hSource, SOURCE), *e;
    cdError err;
    if (!s)
        return cdINVALID_HANDLE;
    err = startEnum(VOLUME, hEnum, &e);
    if (err == cdOK)
        add(e, strdup(s->path));
    return err;
}

cdError CDEnumVolumeNext(uint32_t hEnum, uint32_t *hVolume)
{
    return next(hEnum, VOLUME, hVolume);
}

cdError CDGetVolumeInfo(uint32_t hVolume, cdVolumeInfo *pInfo)
{
    handle *v = get(hVolume, VOLUME);
    struct statvfs fs;
    if (!v)
        return cdINVALID_HANDLE;
    if (!pInfo)
        return cdINVALID_POINTER;
    if (statvfs(v->path, &fs) != 0)
        return STUB_IO_ERROR;
    memset(pInfo, 0, sizeof(*pInfo));
    pInfo->isRemoveable = 1;
    pInfo->TotalSpace = (uint64_t)fs.f_blocks * fs.f_frsize;
    pInfo->FreeSpace = (uint64_t)fs.f_bavail * fs.f_frsize;
    snprintf(pInfo->Name, sizeof(pInfo->Name), "CF");
    return cdOK;
}

cdError CDEnumVolumeRelease(uint32_t hEnum)
{
    return release(hEnum, ENUM);
}

cdError CDEnumItemReset(uint32_t hParent, uint32_t Option, uint32_t *hEnum)
{
    handle *p = get(hParent, VOLUME), *e;
    cdError err;
    if (!p && !(p = get(hParent, ITEM)))
        return cdINVALID_HANDLE;
    err = startEnum(ITEM, hEnum, &e);
    if (err == cdOK)
        list(e, p->path, 0);
    return err;
}

cdError CDEnumItemNext(uint32_t hEnum, uint32_t *hItem)
{
    return next(hEnum, ITEM, hItem);
}

cdError CDEnumItemRelease(uint32_t hEnum)
{
    return release(hEnum, ENUM);
}

cdError CDGetItemInfo(uint32_t hItem, cdItemInfo *pInfo)
{
    handle *it = get(hItem, ITEM);
    struct stat st;
    char *memo;
    if (!it)
        return cdINVALID_HANDLE;
    if (!pInfo)
        return cdINVALID_POINTER;
    if (stat(it->path, &st) != 0)
        return cdHANDLE_NOT_FOUND;
    memset(pInfo, 0, sizeof(*pInfo));
    snprintf(pInfo->Name, sizeof(pInfo->Name), "%s", strrchr(it->path, '/') + 1);
    pInfo->TimeStamp = (uint32_t)st.st_mtime;
    if (S_ISDIR(st.st_mode)) {
        pInfo->Type = 1;
        return cdOK;
    }
    pInfo->Type = 2;
    pInfo->Size = (uint32_t)st.st_size;
    memo = memoOf(it->path);
    pInfo->numSound = memo != NULL;
    free(memo);
    pInfo->numMovie = isMovie(it->path);
    pInfo->numPicture = !pInfo->numMovie;
    return cdOK;
}

cdError CDEnumImageItemReset(uint32_t hDir, uint32_t Depth, uint32_t Option, uint32_t *hEnum)
{
    handle *d = get(hDir, ITEM), *e;
    cdError err;
    if (!d)
        return cdINVALID_HANDLE;
    err = startEnum(ITEM, hEnum, &e);
    if (err == cdOK)
        list(e, d->path, 2);
    return err;
}

cdError CDGetImageItemCount(uint32_t hEnum, uint32_t *Count)
{
    return CDGetDeviceCount(hEnum, Count);
}

cdError CDEnumImageItemNext(uint32_t hEnum, uint32_t *hItem)
{
    return next(hEnum, ITEM, hItem);
}

cdError CDEnumImageItemRelease(uint32_t hEnum)
{
    return release(hEnum, ENUM);
}

cdError CDOpenImage(uint32_t hItem)
{
    return get(hItem, ITEM) ? cdOK : cdINVALID_HANDLE;
}

cdError CDCloseImage(uint32_t hItem)
{
    return get(hItem, ITEM) ? cdOK : cdINVALID_HANDLE;
}

static cdError stream(uint32_t hItem, uint32_t *hStream, int movie, int sound)
{
    handle *it = get(hItem, ITEM);
    char *memo;
    if (!it)
        return cdINVALID_HANDLE;
    if (!hStream)
        return cdINVALID_POINTER;
    if (sound) {
        if (!(memo = memoOf(it->path)))
            return cdHANDLE_NOT_FOUND;
        *hStream = newHandle(STREAM, memo);
        free(memo);
        return cdOK;
    }
    if (isMovie(it->path) != movie)
        return cdHANDLE_NOT_FOUND;
    *hStream = newHandle(STREAM, it->path);
    return cdOK;
}

cdError CDGetPicture(uint32_t hItem, uint32_t *hStream)
{
    return stream(hItem, hStream, 0, 0);
}

cdError CDGetMovie(uint32_t hItem, uint32_t *hStream)
{
    return stream(hItem, hStream, 1, 0);
}

cdError CDGetSound(uint32_t hItem, uint32_t *hStream)
{
    return stream(hItem, hStream, 0, 1);
}

/* copies the stream's data to the file the medium names; the stream is used up */
cdError CDGetImageData(uint32_t hStream, cdStgMedium *pStgMedium, cdProgressCallbackFunction pCallback, uint32_t Context, uint32_t Option)
{
    handle *s = get(hStream, STREAM);
    FILE *in, *out;
    char buf[65536];
    size_t n, chunk;
    long total, done = 0;
    uint32_t shown = 0;
    cdError err = cdOK;
    if (!s)
        return cdINVALID_HANDLE;
    if (!pStgMedium || !pStgMedium->lpszFileName)
        return cdINVALID_POINTER;
    if (!(in = fopen(s->path, "rb")))
        return STUB_IO_ERROR;
    if (!(out = fopen(pStgMedium->lpszFileName, "wb"))) {
        fclose(in);
        return STUB_IO_ERROR;
    }
    fseek(in, 0, SEEK_END);
    total = ftell(in);
    fseek(in, 0, SEEK_SET);
    chunk = total / 50 + 1 < (long)sizeof(buf) ? total / 50 + 1 : sizeof(buf);
    while ((n = fread(buf, 1, chunk, in)) > 0) {
        if (fwrite(buf, 1, n, out) != n) {
            err = STUB_IO_ERROR;
            break;
        }
        done += n;
        if (pCallback && done < total && (uint32_t)(done * 100 / total) != shown)
            pCallback(shown = (uint32_t)(done * 100 / total), 2, Context);
    }
    fclose(in);
    if (fclose(out) != 0)
        err = STUB_IO_ERROR;
    if (err == cdOK && pCallback)
        pCallback(100, 3, Context);
    release(hStream, STREAM);
    return err;
}

cdError CDEnumImageItemPropertyReset(uint32_t hItem, uint32_t *hEnum)
{
    if (!get(hItem, ITEM))
        return cdINVALID_HANDLE;
    if (!hEnum)
        return cdINVALID_POINTER;
    *hEnum = newHandle(PROPS, NULL);
    return cdOK;
}

/* EXIF orientation (tag 0x0112) of a JPEG, 0 where it has none */
static int orientation(const char *path)
{
    unsigned char b[65536];
    FILE *f = fopen(path, "rb");
    size_t n = f ? fread(b, 1, sizeof(b), f) : 0, i = 2;
    if (f)
        fclose(f);
    if (n < 4 || b[0] != 0xFF || b[1] != 0xD8)
        return 0;
    while (i + 4 <= n && b[i] == 0xFF && b[i + 1] != 0xDA) {
        size_t len = (b[i + 2] << 8) | b[i + 3], t = i + 10;
        if (b[i + 1] == 0xE1 && i + 2 + len <= n && len > 16 && memcmp(b + i + 4, "Exif\0\0", 6) == 0) {
            int le = b[t] == 'I';
#define U16(p) (le ? b[p] | b[(p) + 1] << 8 : b[p] << 8 | b[(p) + 1])
#define U32(p) (le ? U16(p) | (size_t)U16((p) + 2) << 16 : (size_t)U16(p) << 16 | U16((p) + 2))
            size_t ifd = t + U32(t + 4), k, count;
            if (ifd + 2 > i + 2 + len)
                return 0;
            count = U16(ifd);
            for (k = 0; k < count && ifd + 2 + 12 * (k + 1) <= i + 2 + len; k++)
                if (U16(ifd + 2 + 12 * k) == 0x0112)
                    return U16(ifd + 2 + 12 * k + 8);
            return 0;
        }
        i += 2 + len;
    }
    return 0;
}

cdError CDGetImageItemProperty(uint32_t hItem, uint32_t PropID, uint32_t *Type, uint32_t *pData)
{
    handle *it = get(hItem, ITEM);
    if (!it)
        return cdINVALID_HANDLE;
    if (!pData)
        return cdINVALID_POINTER;
    if (PropID != cdIMG_PROP_ROTATION_ANGLE)
        return cdINVALID_PARAMETER;
    switch (orientation(it->path)) {
    case 6: *pData = 90; break;
    case 3: *pData = 180; break;
    case 8: *pData = 270; break;
    default: *pData = 0;
    }
    return cdOK;
}

cdError CDEnumImageItemPropertyRelease(uint32_t hEnum)
{
    return release(hEnum, PROPS);
}

cdError CDDeleteImage(uint32_t hDir, uint32_t hItem)
{
    handle *it = get(hItem, ITEM);
    char *memo;
    if (!it)
        return cdINVALID_HANDLE;
    memo = memoOf(it->path);
    if (unlink(it->path) != 0 || (memo && unlink(memo) != 0)) {
        free(memo);
        return cdPROTECTION_VIOLATION;
    }
    free(memo);
    return cdOK;
}
