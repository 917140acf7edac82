/*
 * A plain stand-in for KArthurCore.dll, the native game engine, which is not part of this source
 * and is not rebuilt here: it has no game rules. It answers Library.Itfc's eight calls (Cdecl), so
 * that the front end runs. The current turn is the file Data/Temp/turn.xml under the working
 * directory, the file that MainGame reads; a saved game is a copy of it. Each call returns 0 where
 * it was done and non-zero where it could not be.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define TURN "Data/Temp/turn.xml"

struct setting
{
	char *section, *key, *value;
	struct setting *next;
};

static struct setting *settings;

static int copy(const char *from, const char *to)
{
	FILE *in, *out;
	char buf[4096];
	size_t n;
	int rc = 0;

	if (from == NULL || to == NULL || *from == 0 || *to == 0)
		return 1;
	if ((in = fopen(from, "rb")) == NULL)
		return 1;
	if ((out = fopen(to, "wb")) == NULL)
	{
		fclose(in);
		return 1;
	}
	while ((n = fread(buf, 1, sizeof buf, in)) > 0)
		if (fwrite(buf, 1, n, out) != n)
			rc = 1;
	if (ferror(in))
		rc = 1;
	fclose(in);
	if (fclose(out) != 0)
		rc = 1;
	return rc;
}

static struct setting *find(const char *section, const char *key)
{
	struct setting *s;

	for (s = settings; s != NULL; s = s->next)
		if (strcmp(s->section, section) == 0 && strcmp(s->key, key) == 0)
			return s;
	return NULL;
}

int Initialize(void)
{
	mkdir("Data", 0777);
	mkdir("Data/Temp", 0777);
	return access("Data/Temp", W_OK) != 0;
}

int Setup(void)
{
	return 0;
}

int NewGame(void)
{
	FILE *f = fopen(TURN, "w");

	if (f == NULL)
		return 1;
	fputs("<KA/>\n", f);
	return fclose(f) != 0;
}

int LoadGame(const char *filename)
{
	return copy(filename, TURN);
}

int SaveGame(const char *filename)
{
	return copy(TURN, filename);
}

int SetSetting(const char *section, const char *key, const char *value)
{
	struct setting *s;
	char *copied;

	if (section == NULL || key == NULL || value == NULL || (copied = strdup(value)) == NULL)
		return 1;
	if ((s = find(section, key)) == NULL)
	{
		if ((s = calloc(1, sizeof *s)) == NULL)
		{
			free(copied);
			return 1;
		}
		s->section = strdup(section);
		s->key = strdup(key);
		s->next = settings;
		settings = s;
	}
	free(s->value);
	s->value = copied;
	return 0;
}

int GetSetting(const char *section, const char *key, char *ans)
{
	struct setting *s;

	if (section == NULL || key == NULL || ans == NULL || (s = find(section, key)) == NULL)
		return -1;
	strcpy(ans, s->value);
	return (int) strlen(s->value);
}

int ProcessTurn(const char *action)
{
	return action == NULL || *action == 0 || access(TURN, F_OK) != 0;
}
