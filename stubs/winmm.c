/*
 * スタブ: Windows のマルチメディア API (winmm.dll) の mciSendString の代わり。この機械には winmm.dll も
 * 音声デバイスもないので、音は鳴らさない。Sound が送るコマンドだけに答える:
 *   open "FILE" alias NAME / close NAME / play NAME / stop NAME / pause NAME / resume NAME
 *   status NAME mode | position | length
 * 長さ（ミリ秒）は libsndfile でファイルから読む。位置は再生中だけ時計に合わせて進み、一時停止中と停止中は
 * 止まり、長さに着くとそこで止まってモードが stopped になる。答えは渡されたバッファにその大きさまで書く。
 * 一度に開けるのは一つだけ（Sound の別名は一つ）。
 * mono は DllImport("winmm.dll") を呼び出し元のアセンブリの隣の libwinmm.so として探す。
 */
#include <ctype.h>
#include <limits.h>
#include <sndfile.h>
#include <stdio.h>
#include <string.h>
#include <time.h>

/* MCI のエラーコード */
#define MCIERR_UNRECOGNIZED_KEYWORD 259
#define MCIERR_UNRECOGNIZED_COMMAND 261
#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_DUPLICATE_ALIAS 289

enum { STOPPED, PLAYING, PAUSED };
static const char *mode_names[] = { "stopped", "playing", "paused" };

static struct
{
	int open, mode;
	char name[64];
	long long length, position, since; /* since: position を最後に合わせた時刻 */
} device;

static long long now_ms(void)
{
	struct timespec t;
	clock_gettime(CLOCK_MONOTONIC, &t);
	return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

/* 再生中なら、前に合わせたときから経った分だけ位置を進める。 */
static void advance(void)
{
	long long now = now_ms();
	if (device.mode == PLAYING)
	{
		device.position += now - device.since;
		if (device.position >= device.length)
		{
			device.position = device.length;
			device.mode = STOPPED;
		}
	}
	device.since = now;
}

/* 空白で区切られた語をひとつ読む。"..." で囲まれていれば空白も含める。 */
static const char *word(const char *s, char *out, size_t size)
{
	size_t n = 0;
	char end = ' ';
	while (*s == ' ')
		s++;
	if (*s == '"')
		end = *s++;
	for (; *s && *s != end; s++)
		if (n + 1 < size)
			out[n++] = *s;
	if (*s == '"')
		s++;
	out[n] = 0;
	return s;
}

static void answer(char *reply, int size, const char *text)
{
	if (reply && size > 0)
		snprintf(reply, size, "%s", text);
}

/* C:\test\a.mp3 のような Windows のパスは /test/a.mp3 として開く。 */
static int open_file(char *path, const char *alias)
{
	SF_INFO info = { 0 };
	SNDFILE *file;
	char *c;
	if (device.open)
		return MCIERR_DUPLICATE_ALIAS;
	if (isalpha((unsigned char)path[0]) && path[1] == ':')
		path += 2;
	for (c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	if (!(file = sf_open(path, SFM_READ, &info)))
		return MCIERR_FILE_NOT_FOUND;
	device.length = info.samplerate > 0 ? info.frames * 1000 / info.samplerate : 0;
	sf_close(file);
	snprintf(device.name, sizeof device.name, "%s", alias);
	device.open = 1;
	device.mode = STOPPED;
	device.position = 0;
	return 0;
}

int mciSendString(const char *command, char *reply, int size, int callback)
{
	char verb[16], name[PATH_MAX], keyword[16], alias[64], number[24];
	const char *rest = word(command, verb, sizeof verb);
	rest = word(rest, name, sizeof name);
	answer(reply, size, "");
	if (strcmp(verb, "open") == 0)
	{
		rest = word(rest, keyword, sizeof keyword);
		word(rest, alias, sizeof alias);
		if (strcmp(keyword, "alias") != 0 || !alias[0])
			return MCIERR_UNRECOGNIZED_KEYWORD;
		return open_file(name, alias);
	}
	if (!device.open || strcmp(name, device.name) != 0)
		return MCIERR_INVALID_DEVICE_NAME;
	advance();
	if (strcmp(verb, "close") == 0)
		device.open = 0;
	else if (strcmp(verb, "play") == 0)
		device.mode = PLAYING;
	else if (strcmp(verb, "stop") == 0)
		device.mode = STOPPED;
	else if (strcmp(verb, "pause") == 0)
		device.mode = device.mode == PLAYING ? PAUSED : device.mode;
	else if (strcmp(verb, "resume") == 0)
		device.mode = device.mode == PAUSED ? PLAYING : device.mode;
	else if (strcmp(verb, "status") == 0)
	{
		word(rest, keyword, sizeof keyword);
		if (strcmp(keyword, "mode") == 0)
			answer(reply, size, mode_names[device.mode]);
		else if (strcmp(keyword, "position") == 0 || strcmp(keyword, "length") == 0)
		{
			snprintf(number, sizeof number, "%lld", keyword[0] == 'p' ? device.position : device.length);
			answer(reply, size, number);
		}
		else
			return MCIERR_UNRECOGNIZED_KEYWORD;
	}
	else
		return MCIERR_UNRECOGNIZED_COMMAND;
	return 0;
}
