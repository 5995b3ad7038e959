/*
 * Stand-in for Windows' winmm.dll, a sound device, so plain: only the waveOut calls that NAudio's
 * WaveOut makes with a window callback. It makes no sound. A thread of the device plays each
 * written buffer in the time its samples last, then marks it done and posts MM_WOM_DONE to the
 * callback window with the device handle and the header, as the real device does. Under Mono that
 * window is reached through System.Windows.Forms' XplatUI.PostMessage, called through the Mono
 * runtime's embedding API (an unmanaged thunk). A NULL handle, one never opened, is answered with
 * MMSYSERR_INVALHANDLE and touched nowhere, as winmm does. Mono loads this as libwinmm.so for winmm.dll.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <dlfcn.h>
#include <pthread.h>
#include <time.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_BADDEVICEID 2
#define MMSYSERR_INVALHANDLE 5
#define MMSYSERR_INVALPARAM 11
#define WAVE_FORMAT_QUERY 1
#define MM_WOM_DONE 0x3BD
#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 0x10

#pragma pack(push, 2)
typedef struct
{
    uint16_t wFormatTag;
    uint16_t nChannels;
    uint32_t nSamplesPerSec;
    uint32_t nAvgBytesPerSec;
    uint16_t nBlockAlign;
    uint16_t wBitsPerSample;
    uint16_t cbSize;
} WAVEFORMATEX;
#pragma pack(pop)

typedef struct wavehdr
{
    char *lpData;
    uint32_t dwBufferLength;
    uint32_t dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags;
    uint32_t dwLoops;
    struct wavehdr *lpNext;
    uint32_t reserved;
} WAVEHDR;

typedef struct
{
    pthread_mutex_t lock;
    pthread_cond_t changed;
    pthread_t thread;
    uintptr_t window;
    uint32_t bytesPerSecond;
    WAVEHDR *first;
    WAVEHDR *last;
    double playedSeconds; /* of the first buffer */
    int paused;
    int closing;
} DEVICE;

typedef void *(*MonoFunction)();

/* Looks up a function of the Mono runtime that runs this library. */
static MonoFunction mono(const char *name)
{
    return (MonoFunction)dlsym(RTLD_DEFAULT, name);
}

typedef int (*PostMessageThunk)(uintptr_t window, int message, void *wParam, void *lParam, void **exception);
static PostMessageThunk postMessage;

/* Finds XplatUI.PostMessage in Mono's Windows Forms, as a native function that a thread attached
   to the runtime may call, from managed code's P/Invoke or from native waiting alike. */
static void find_post_message(void)
{
    if (postMessage != NULL || mono("mono_method_get_unmanaged_thunk") == NULL)
        return;
    void *image = mono("mono_image_loaded")("System.Windows.Forms");
    void *xplatUI = image == NULL ? NULL : mono("mono_class_from_name")(image, "System.Windows.Forms", "XplatUI");
    void *method = xplatUI == NULL ? NULL : mono("mono_class_get_method_from_name")(xplatUI, "PostMessage", 4);
    if (method != NULL)
        postMessage = (PostMessageThunk)mono("mono_method_get_unmanaged_thunk")(method);
}

static void post_message(uintptr_t window, int message, void *wParam, void *lParam)
{
    void *exception = NULL;
    if (postMessage != NULL)
        postMessage(window, message, wParam, lParam, &exception);
}

static double now(void)
{
    struct timespec time;
    clock_gettime(CLOCK_MONOTONIC, &time);
    return time.tv_sec + time.tv_nsec / 1e9;
}

/* Takes the first queued buffer off the queue, marks it done and hands it back. Called locked. */
static void hand_back_first(DEVICE *device)
{
    WAVEHDR *header = device->first;
    device->first = header->lpNext;
    if (device->first == NULL)
        device->last = NULL;
    device->playedSeconds = 0;
    header->dwFlags = (header->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    pthread_mutex_unlock(&device->lock);
    post_message(device->window, MM_WOM_DONE, device, header);
    pthread_mutex_lock(&device->lock);
}

/* Plays the queue in real time: the first buffer lasts its length over the bytes per second. */
static void *play(void *argument)
{
    DEVICE *device = argument;
    /* The device's thread is attached to the runtime for its whole life, and waits in a GC safe
       region, as a P/Invoke call does, so that a collection never waits for it. */
    void *thread = NULL, *cookie = NULL, *stack;
    if (mono("mono_thread_attach") != NULL)
    {
        thread = mono("mono_thread_attach")(mono("mono_get_root_domain")());
        cookie = mono("mono_threads_enter_gc_safe_region_unbalanced")(&stack);
    }
    pthread_mutex_lock(&device->lock);
    while (!device->closing)
    {
        if (device->first == NULL || device->paused)
        {
            pthread_cond_wait(&device->changed, &device->lock);
            continue;
        }
        double left = (double)device->first->dwBufferLength / device->bytesPerSecond - device->playedSeconds;
        if (left <= 0)
        {
            hand_back_first(device);
            continue;
        }
        double start = now();
        double until = start + (left < 0.01 ? left : 0.01);
        struct timespec deadline;
        clock_gettime(CLOCK_REALTIME, &deadline);
        double wait = until - start;
        deadline.tv_sec += (time_t)wait;
        deadline.tv_nsec += (long)((wait - (time_t)wait) * 1e9);
        if (deadline.tv_nsec >= 1000000000)
        {
            deadline.tv_sec++;
            deadline.tv_nsec -= 1000000000;
        }
        pthread_cond_timedwait(&device->changed, &device->lock, &deadline);
        if (!device->paused && device->first != NULL)
            device->playedSeconds += now() - start;
    }
    pthread_mutex_unlock(&device->lock);
    if (thread != NULL)
    {
        mono("mono_threads_exit_gc_safe_region_unbalanced")(cookie, &stack);
        mono("mono_thread_detach")(thread);
    }
    return NULL;
}

int waveOutGetNumDevs(void)
{
    return 1;
}

int waveOutOpen(DEVICE **handle, int deviceID, const WAVEFORMATEX *format, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    if (deviceID != 0 && deviceID != -1)
        return MMSYSERR_BADDEVICEID;
    if (format->nAvgBytesPerSec == 0)
        return MMSYSERR_INVALPARAM;
    if (flags & WAVE_FORMAT_QUERY)
        return MMSYSERR_NOERROR;
    DEVICE *device = calloc(1, sizeof(DEVICE));
    pthread_mutex_init(&device->lock, NULL);
    pthread_cond_init(&device->changed, NULL);
    device->window = callback;
    device->bytesPerSecond = format->nAvgBytesPerSec;
    find_post_message();
    pthread_create(&device->thread, NULL, play, device);
    *handle = device;
    return MMSYSERR_NOERROR;
}

int waveOutPrepareHeader(DEVICE *device, WAVEHDR *header, uint32_t size)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    header->dwFlags |= WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

int waveOutUnprepareHeader(DEVICE *device, WAVEHDR *header, uint32_t size)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    header->dwFlags &= ~WHDR_PREPARED;
    return MMSYSERR_NOERROR;
}

int waveOutWrite(DEVICE *device, WAVEHDR *header, uint32_t size)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&device->lock);
    header->dwFlags = (header->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    header->lpNext = NULL;
    if (device->last != NULL)
        device->last->lpNext = header;
    else
        device->first = header;
    device->last = header;
    pthread_cond_signal(&device->changed);
    pthread_mutex_unlock(&device->lock);
    return MMSYSERR_NOERROR;
}

/* Holds the clock (pause) or lets it run on (restart). */
static int set_paused(DEVICE *device, int paused)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&device->lock);
    device->paused = paused;
    pthread_cond_signal(&device->changed);
    pthread_mutex_unlock(&device->lock);
    return MMSYSERR_NOERROR;
}

int waveOutPause(DEVICE *device)
{
    return set_paused(device, 1);
}

int waveOutRestart(DEVICE *device)
{
    return set_paused(device, 0);
}

/* Hands back every queued buffer at once. */
int waveOutReset(DEVICE *device)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&device->lock);
    while (device->first != NULL)
        hand_back_first(device);
    device->paused = 0;
    pthread_mutex_unlock(&device->lock);
    return MMSYSERR_NOERROR;
}

int waveOutSetVolume(DEVICE *device, uint32_t volume)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    return MMSYSERR_NOERROR;
}

int waveOutClose(DEVICE *device)
{
    if (device == NULL)
        return MMSYSERR_INVALHANDLE;
    pthread_mutex_lock(&device->lock);
    device->closing = 1;
    pthread_cond_signal(&device->changed);
    pthread_mutex_unlock(&device->lock);
    pthread_join(device->thread, NULL);
    pthread_mutex_destroy(&device->lock);
    pthread_cond_destroy(&device->changed);
    free(device);
    return MMSYSERR_NOERROR;
}
