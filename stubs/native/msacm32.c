/*
 * Stand-in for Windows' msacm32.dll (the Audio Compression Manager), with only the acm calls that
 * NAudio's MP3 frame decompressor makes. It decodes MPEG audio frames to 16-bit PCM by handing them
 * on to libmpg123. Mono loads it as libmsacm32.so (and libMsacm32.so) for msacm32.dll.
 */
#include <stdint.h>
#include <stdlib.h>
#include <mpg123.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_NOMEM 7
#define ACMERR_NOTPOSSIBLE 512
#define WAVE_FORMAT_PCM 1
#define WAVE_FORMAT_MPEGLAYER3 0x55
#define ACM_STREAMOPENF_QUERY 1
#define ACM_STREAMSIZEF_DESTINATION 1
#define ACMSTREAMHEADER_STATUSF_DONE 0x00010000
#define ACMSTREAMHEADER_STATUSF_PREPARED 0x00020000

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

typedef struct
{
    uint32_t cbStruct;
    uint32_t fdwStatus;
    uintptr_t dwUser;
    unsigned char *pbSrc;
    uint32_t cbSrcLength;
    uint32_t cbSrcLengthUsed;
    uintptr_t dwSrcUser;
    unsigned char *pbDst;
    uint32_t cbDstLength;
    uint32_t cbDstLengthUsed;
    uintptr_t dwDstUser;
    uint32_t dwReservedDriver[10];
} ACMSTREAMHEADER;

typedef struct
{
    mpg123_handle *decoder;
} ACMSTREAM;

/* Suggests 16-bit PCM at the source's rate and channels. */
int acmFormatSuggest(void *driver, const WAVEFORMATEX *source, WAVEFORMATEX *dest, uint32_t destSize, uint32_t flags)
{
    dest->wFormatTag = WAVE_FORMAT_PCM;
    dest->nChannels = source->nChannels;
    dest->nSamplesPerSec = source->nSamplesPerSec;
    dest->wBitsPerSample = 16;
    dest->nBlockAlign = source->nChannels * 2;
    dest->nAvgBytesPerSec = dest->nSamplesPerSec * dest->nBlockAlign;
    if (destSize >= sizeof(WAVEFORMATEX))
        dest->cbSize = 0;
    return MMSYSERR_NOERROR;
}

/* Opens an MPEG layer 3 to 16-bit PCM stream; any other conversion is not possible here. */
int acmStreamOpen(ACMSTREAM **stream, void *driver, const WAVEFORMATEX *source, const WAVEFORMATEX *dest,
                  void *filter, uintptr_t callback, uintptr_t instance, uint32_t flags)
{
    if (source->wFormatTag != WAVE_FORMAT_MPEGLAYER3 || dest->wFormatTag != WAVE_FORMAT_PCM || dest->wBitsPerSample != 16)
        return ACMERR_NOTPOSSIBLE;
    if (flags & ACM_STREAMOPENF_QUERY)
        return MMSYSERR_NOERROR;
    mpg123_init();
    mpg123_handle *decoder = mpg123_new(NULL, NULL);
    if (decoder == NULL)
        return MMSYSERR_NOMEM;
    mpg123_param(decoder, MPG123_ADD_FLAGS, MPG123_QUIET, 0);
    mpg123_format_none(decoder);
    mpg123_format(decoder, dest->nSamplesPerSec, dest->nChannels == 1 ? MPG123_MONO : MPG123_STEREO, MPG123_ENC_SIGNED_16);
    mpg123_open_feed(decoder);
    *stream = malloc(sizeof(ACMSTREAM));
    (*stream)->decoder = decoder;
    return MMSYSERR_NOERROR;
}

/* The output room for a source size: enough for the PCM of the shortest frames (ratio 48 or less). */
int acmStreamSize(ACMSTREAM *stream, uint32_t input, uint32_t *output, uint32_t flags)
{
    if (flags & ACM_STREAMSIZEF_DESTINATION)
        *output = input / 48 + 1;
    else
        *output = input * 48 + 4608;
    return MMSYSERR_NOERROR;
}

int acmStreamPrepareHeader(ACMSTREAM *stream, ACMSTREAMHEADER *header, uint32_t flags)
{
    header->fdwStatus |= ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

int acmStreamUnprepareHeader(ACMSTREAM *stream, ACMSTREAMHEADER *header, uint32_t flags)
{
    header->fdwStatus &= ~ACMSTREAMHEADER_STATUSF_PREPARED;
    return MMSYSERR_NOERROR;
}

/* Feeds the whole source to the decoder and takes all the PCM that it gives for it. */
int acmStreamConvert(ACMSTREAM *stream, ACMSTREAMHEADER *header, uint32_t flags)
{
    size_t total = 0;
    size_t done = 0;
    int result = mpg123_decode(stream->decoder, header->pbSrc, header->cbSrcLength, header->pbDst, header->cbDstLength, &done);
    total += done;
    while ((result == MPG123_OK || result == MPG123_NEW_FORMAT) && total < header->cbDstLength)
    {
        result = mpg123_decode(stream->decoder, NULL, 0, header->pbDst + total, header->cbDstLength - total, &done);
        total += done;
    }
    header->cbSrcLengthUsed = header->cbSrcLength;
    header->cbDstLengthUsed = (uint32_t)total;
    header->fdwStatus |= ACMSTREAMHEADER_STATUSF_DONE;
    return MMSYSERR_NOERROR;
}

/* Drops what the decoder holds, as after a seek. */
int acmStreamReset(ACMSTREAM *stream, uint32_t flags)
{
    mpg123_close(stream->decoder);
    mpg123_open_feed(stream->decoder);
    return MMSYSERR_NOERROR;
}

int acmStreamClose(ACMSTREAM *stream, uint32_t flags)
{
    mpg123_delete(stream->decoder);
    free(stream);
    return MMSYSERR_NOERROR;
}
