#!/usr/bin/env python3
"""Stand-in for the NicoNico video site, for this machine, which cannot reach it.

A small HTTP proxy on 127.0.0.1: NicoNicoPun reaches it through http_proxy (or the proxy a test
sets), so no URL of the program changes. It answers for the hosts the program names:
  CONNECT secure.nicovideo.jp:443   TLS with a certificate of a throwaway authority made at start
                                    (DIR/ca.crt), then the login form
  www.nicovideo.jp                  getthumbinfo, watch, getflv, tag search and other pages
and for the video and thumbnail URLs that its own answers name. The movies come from movies.tsv;
their video (FLV, or MP4 for so ids) and thumbnail files are made with ffmpeg on first request.
Usage: nicosite.py --port 0 --dir DIR --account MAIL --password PASSWORD
It prints "listening on 127.0.0.1:PORT" when ready.
"""
import argparse
import html
import http.server
import os
import ssl
import subprocess
import sys
import threading
import urllib.parse
import uuid
import zlib

HERE = os.path.dirname(os.path.abspath(__file__))
PER_PAGE = 2
VIDEO_HOST = 'smile-com00.nicovideo.jp'
THUMB_HOST = 'tn.smilevideo.jp'


def load_movies(path):
    movies = {}
    with open(path, encoding='utf-8') as f:
        for line in f:
            if line.startswith('#') or not line.strip():
                continue
            movie_id, title, tags = line.rstrip('\n').split('\t')
            movies[movie_id] = {'title': title, 'tags': tags.split()}
    return movies


def run(*args):
    subprocess.run(args, check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)


def make_certificates(folder):
    """Makes a certificate authority and a server certificate for secure.nicovideo.jp."""
    p = lambda name: os.path.join(folder, name)
    run('openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-days', '30',
        '-subj', '/CN=NicoNicoPun stand-in CA', '-keyout', p('ca.key'), '-out', p('ca.crt'))
    run('openssl', 'req', '-newkey', 'rsa:2048', '-nodes', '-subj', '/CN=secure.nicovideo.jp',
        '-keyout', p('server.key'), '-out', p('server.csr'))
    with open(p('server.ext'), 'w') as f:
        f.write('subjectAltName=DNS:secure.nicovideo.jp\n')
    run('openssl', 'x509', '-req', '-in', p('server.csr'), '-CA', p('ca.crt'), '-CAkey', p('ca.key'),
        '-CAcreateserial', '-days', '30', '-extfile', p('server.ext'), '-out', p('server.crt'))
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(p('server.crt'), p('server.key'))
    return context


class Site:
    def __init__(self, folder, account, password, movies):
        self.folder = folder
        self.account = (account, password)
        self.movies = movies
        self.sessions = set()
        self.lock = threading.Lock()

    def login(self, mail, password):
        if (mail, password) != self.account:
            return None
        session = 'user_session_' + uuid.uuid4().hex
        self.sessions.add(session)
        return session

    def media(self, movie_id, kind):
        """The movie's video or thumbnail file, made once from its id and kept."""
        seed = zlib.crc32(movie_id.encode())
        if kind == 'thumbnail':
            name, source = movie_id + '.jpg', ['-f', 'lavfi', '-i', 'color=c=0x%06x:s=130x100' % (seed & 0xffffff),
                                               '-frames:v', '1']
        else:
            video = ['-f', 'lavfi', '-i', 'testsrc=s=320x240:d=4:r=25',
                     '-f', 'lavfi', '-i', 'sine=f=%d:d=4' % (220 + seed % 660)]
            if movie_id.startswith('so'):
                name, source = movie_id + '.mp4', video + ['-c:v', 'libx264', '-b:v', '400k', '-c:a', 'aac']
            else:
                name, source = movie_id + '.flv', video + ['-c:v', 'flv1', '-b:v', '400k',
                                                          '-c:a', 'libmp3lame', '-ar', '44100']
        path = os.path.join(self.folder, name)
        with self.lock:
            if not os.path.exists(path):
                run('ffmpeg', '-nostdin', '-y', *source, path)
        with open(path, 'rb') as f:
            return f.read()


def thumb_info(movie_id, movie):
    if movie is None:
        return ('<?xml version="1.0" encoding="UTF-8"?>\n<nicovideo_thumb_response status="fail">'
                '<error><code>NOT_FOUND</code><description>not found or invalid</description></error>'
                '</nicovideo_thumb_response>')
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<nicovideo_thumb_response status="ok"><thumb>'
            '<video_id>%s</video_id><title>%s</title><thumbnail_url>http://%s/smile?i=%s</thumbnail_url>'
            '</thumb></nicovideo_thumb_response>'
            % (movie_id, html.escape(movie['title']), THUMB_HOST, movie_id))


def movie_page(ids, next_url=None):
    links = ''.join('<li><a href="watch/%s"><img></a><a href="watch/%s">%s</a></li>' % (i, i, i) for i in ids)
    more = '<a class="nextpage" href="%s">次へ</a>' % html.escape(next_url) if next_url else ''
    return '<html><body><ul>%s</ul>%s</body></html>' % (links, more)


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    tunnel_host = None

    def log_message(self, format, *args):
        pass

    def reply(self, status, body, content_type='text/html; charset=utf-8', headers=()):
        if isinstance(body, str):
            body = body.encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(body)))
        for header in headers:
            self.send_header(*header)
        self.end_headers()
        self.wfile.write(body)

    def do_CONNECT(self):
        if self.path != 'secure.nicovideo.jp:443':
            self.reply(502, 'unknown host')
            return
        self.send_response(200, 'Connection established')
        self.end_headers()
        self.wfile.flush()
        self.connection = self.server.tls.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile('rb')
        self.wfile = self.connection.makefile('wb', buffering=0)
        self.tunnel_host = 'secure.nicovideo.jp'

    def logged_in(self):
        cookies = self.headers.get('Cookie', '')
        return any(c.strip().split('=', 1)[-1] in self.server.site.sessions for c in cookies.split(';'))

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('ascii')
        if self.tunnel_host != 'secure.nicovideo.jp' or not self.path.startswith('/secure/login'):
            self.reply(404, 'not found')
            return
        form = urllib.parse.parse_qs(body)
        session = self.server.site.login(form.get('mail', [''])[0], form.get('password', [''])[0])
        if session is None:
            self.reply(200, '<html><body><div class="notice">メールアドレスまたはパスワードが'
                            '間違っているため、ログインできません。</div></body></html>')
        else:
            self.reply(200, '<html><body>ログインしました</body></html>',
                       headers=[('Set-Cookie', 'user_session=%s; Domain=.nicovideo.jp; Path=/' % session)])

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        host = url.hostname or self.tunnel_host
        path = urllib.parse.unquote(url.path)
        query = dict(urllib.parse.parse_qsl(url.query))
        site = self.server.site
        if host == VIDEO_HOST and query.get('v') in site.movies:
            self.reply(200, site.media(query['v'], 'video'), 'application/octet-stream')
        elif host == THUMB_HOST and query.get('i') in site.movies:
            self.reply(200, site.media(query['i'], 'thumbnail'), 'image/jpeg')
        elif host != 'www.nicovideo.jp':
            self.reply(404, 'not found')
        elif path.startswith('/api/getthumbinfo/'):
            movie_id = path[len('/api/getthumbinfo/'):]
            self.reply(200, thumb_info(movie_id, site.movies.get(movie_id)), 'text/xml; charset=utf-8')
        elif not self.logged_in() and (path.startswith('/watch/') or path == '/api/getflv'):
            if path == '/api/getflv':
                self.reply(200, 'closed=1&done=true', 'text/plain')
            else:
                self.reply(403, 'login required')
        elif path.startswith('/watch/'):
            self.reply(200, '<html><body>%s</body></html>' % html.escape(path[len('/watch/'):]))
        elif path == '/api/getflv':
            movie_id = query.get('v')
            if movie_id not in site.movies:
                self.reply(200, 'error=invalid_v1&done=true', 'text/plain')
                return
            answer = urllib.parse.urlencode([
                ('thread_id', 1300000000 + zlib.crc32(movie_id.encode()) % 100000), ('l', 4),
                ('url', 'http://%s/smile?v=%s' % (VIDEO_HOST, movie_id)),
                ('link', 'http://www.smilevideo.jp/view/%s' % movie_id), ('ms', 'http://msg.nicovideo.jp/10/api/')])
            self.reply(200, answer, 'text/plain')
        elif path.startswith('/tag/'):
            keyword = path[len('/tag/'):]
            ids = [i for i, movie in site.movies.items() if keyword in movie['tags']]
            page = int(query.get('page', 1))
            if page > 1 and (page - 1) * PER_PAGE >= len(ids):
                self.reply(404, 'no such page')
                return
            next_url = None
            if page * PER_PAGE < len(ids):
                next_url = '/tag/%s?page=%d&sort=v' % (urllib.parse.quote(keyword), page + 1)
            self.reply(200, movie_page(ids[(page - 1) * PER_PAGE:page * PER_PAGE], next_url))
        else:
            self.reply(200, movie_page(list(site.movies)))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=0)
    parser.add_argument('--dir', required=True)
    parser.add_argument('--account', required=True)
    parser.add_argument('--password', required=True)
    parser.add_argument('--movies', default=os.path.join(HERE, 'movies.tsv'))
    args = parser.parse_args()
    os.makedirs(args.dir, exist_ok=True)
    server = http.server.ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.daemon_threads = True
    server.tls = make_certificates(args.dir)
    server.site = Site(args.dir, args.account, args.password, load_movies(args.movies))
    print('listening on 127.0.0.1:%d' % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
