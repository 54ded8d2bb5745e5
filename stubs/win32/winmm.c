/* Stand-in for winmm.dll's wave input (the microphone) under Mono: one input device that
 * produces real PCM at the format and pace asked for by waveInOpen, handing each queued buffer
 * back through the CALLBACK_FUNCTION callback as a full WIM_DATA buffer. The sound is a
 * 440 Hz (triangle) tone for 1.5 s followed by 0.5 s of silence, repeated, so listeners see speech-like
 * bursts. Only the functions NAudio's WaveIn calls are here. */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define WAVERR_BADFORMAT 32
#define WIM_DATA 0x3C0
#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 16
#define CALLBACK_TYPEMASK 0x00070000
#define CALLBACK_FUNCTION 0x00030000

typedef struct {
    int16_t wFormatTag; int16_t nChannels; int32_t nSamplesPerSec; int32_t nAvgBytesPerSec;
    int16_t nBlockAlign; int16_t wBitsPerSample; int16_t cbSize;
} __attribute__((packed)) WAVEFORMATEX;

typedef struct wavehdr {
    char *lpData; uint32_t dwBufferLength; uint32_t dwBytesRecorded; uintptr_t dwUser;
    uint32_t dwFlags; uint32_t dwLoops; struct wavehdr *lpNext; uintptr_t reserved;
} WAVEHDR;

typedef struct {
    uint16_t wMid; uint16_t wPid; uint32_t vDriverVersion; char szPname[32];
    uint32_t dwFormats; uint16_t wChannels; uint16_t wReserved1;
} WAVEINCAPS;

typedef void (*WaveCallback)(void *hwi, uint32_t msg, uintptr_t instance, WAVEHDR *hdr, uintptr_t reserved);

typedef struct {
    WAVEFORMATEX fmt;
    WaveCallback callback;
    uintptr_t instance;
    pthread_mutex_t lock;
    pthread_t thread;
    int running, started;
    WAVEHDR *queue;
    uint64_t frames;      /* sample frames produced since open */
    double startClock;    /* clock at the last start, minus the time already produced */
} Device;

static const char *ProductName = "USB PnP Audio Device (stand-in)";

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static void fill(Device *d, WAVEHDR *h)
{
    int channels = d->fmt.nChannels, bytes = d->fmt.wBitsPerSample / 8, rate = d->fmt.nSamplesPerSec;
    uint32_t count = h->dwBufferLength / (channels * bytes);
    for (uint32_t i = 0; i < count; i++, d->frames++) {
        uint64_t inCycle = d->frames % (2 * (uint64_t)rate);
        double phase = (double)((d->frames * 440) % rate) / rate;   /* 0..1 within one period */
        double v = inCycle < 3 * (uint64_t)rate / 2 ? 0.3 * (phase < 0.5 ? 4 * phase - 1 : 3 - 4 * phase) : 0.0;
        for (int c = 0; c < channels; c++) {
            char *p = h->lpData + (i * channels + c) * bytes;
            if (bytes == 1) *(uint8_t *)p = (uint8_t)(128 + v * 127);
            else { int16_t s = (int16_t)(v * 32767); memcpy(p, &s, 2); }
        }
    }
    h->dwBytesRecorded = count * channels * bytes;
}

static void *produce(void *arg)
{
    Device *d = arg;
    for (;;) {
        usleep(5000);
        pthread_mutex_lock(&d->lock);
        if (!d->running) { pthread_mutex_unlock(&d->lock); break; }
        WAVEHDR *h = d->queue;
        if (!d->started || !h) {
            if (d->started) /* nothing queued: the device keeps its pace and the sound is lost */
                d->frames = (uint64_t)((now() - d->startClock) * d->fmt.nSamplesPerSec);
            pthread_mutex_unlock(&d->lock);
            continue;
        }
        uint32_t count = h->dwBufferLength / (d->fmt.nChannels * (d->fmt.wBitsPerSample / 8));
        if (now() - d->startClock < (double)(d->frames + count) / d->fmt.nSamplesPerSec) {
            pthread_mutex_unlock(&d->lock);
            continue;
        }
        d->queue = h->lpNext;
        fill(d, h);
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
        pthread_mutex_unlock(&d->lock);
        d->callback(d, WIM_DATA, d->instance, h, 0);
    }
    return NULL;
}

uint32_t waveInGetNumDevs(void) { return 1; }

uint32_t waveInGetDevCaps(uintptr_t id, WAVEINCAPS *caps, uint32_t size)
{
    if (id != 0) return MMSYSERR_BADDEVICEID;
    WAVEINCAPS c;
    memset(&c, 0, sizeof c);
    memcpy(c.szPname, ProductName, strlen(ProductName) < 31 ? strlen(ProductName) : 31);
    c.dwFormats = 0xFFFFF;
    c.wChannels = 2;
    memset(caps, 0, size);
    memcpy(caps, &c, size < sizeof c ? size : sizeof c);
    return MMSYSERR_NOERROR;
}

uint32_t waveInOpen(Device **phwi, uintptr_t id, const WAVEFORMATEX *fmt, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    if (id != 0 && id != (uintptr_t)-1) return MMSYSERR_BADDEVICEID;
    if (fmt->wFormatTag != 1 || (fmt->wBitsPerSample != 8 && fmt->wBitsPerSample != 16) || fmt->nChannels < 1)
        return WAVERR_BADFORMAT;
    if ((flags & CALLBACK_TYPEMASK) != CALLBACK_FUNCTION || !callback) return MMSYSERR_INVALHANDLE;
    Device *d = calloc(1, sizeof *d);
    d->fmt = *fmt;
    d->callback = (WaveCallback)callback;
    d->instance = instance;
    d->running = 1;
    pthread_mutex_init(&d->lock, NULL);
    pthread_create(&d->thread, NULL, produce, d);
    *phwi = d;
    return MMSYSERR_NOERROR;
}

uint32_t waveInPrepareHeader(Device *d, WAVEHDR *h, uint32_t size) { h->dwFlags |= WHDR_PREPARED; return 0; }

uint32_t waveInUnprepareHeader(Device *d, WAVEHDR *h, uint32_t size) { h->dwFlags &= ~WHDR_PREPARED; return 0; }

uint32_t waveInAddBuffer(Device *d, WAVEHDR *h, uint32_t size)
{
    pthread_mutex_lock(&d->lock);
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->dwBytesRecorded = 0;
    h->lpNext = NULL;
    WAVEHDR **p = &d->queue;
    while (*p) p = &(*p)->lpNext;
    *p = h;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveInStart(Device *d)
{
    pthread_mutex_lock(&d->lock);
    if (!d->started) {
        d->startClock = now() - (double)d->frames / d->fmt.nSamplesPerSec;
        d->started = 1;
    }
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveInStop(Device *d)
{
    pthread_mutex_lock(&d->lock);
    d->started = 0;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveInReset(Device *d)
{
    pthread_mutex_lock(&d->lock);
    d->started = 0;
    for (WAVEHDR *h = d->queue; h; h = h->lpNext)
        h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    d->queue = NULL;
    pthread_mutex_unlock(&d->lock);
    return MMSYSERR_NOERROR;
}

uint32_t waveInClose(Device *d)
{
    pthread_mutex_lock(&d->lock);
    d->running = 0;
    d->queue = NULL;
    pthread_mutex_unlock(&d->lock);
    if (pthread_equal(pthread_self(), d->thread)) {
        /* closed from inside its own callback: the thread ends itself; the block stays */
        pthread_detach(d->thread);
        return MMSYSERR_NOERROR;
    }
    pthread_join(d->thread, NULL);
    pthread_mutex_destroy(&d->lock);
    free(d);
    return MMSYSERR_NOERROR;
}
