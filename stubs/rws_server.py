#!/usr/bin/env python3
# 代役（スタブ）：楽天ウェブサービス（REST, ItemSearch）の代わりのサーバーです。
# 127.0.0.1 上で素の HTTP プロキシとして待ち受けます。プログラムは http_proxy でここを向き、
# 要求行にはURL全体（GET http://<APIホスト>/rws/1.7/rest?... HTTP/1.1）が届きます。
# ItemSearch は products.json の商品を実際に検索・並べ替え・ページ分けして XML で答え、
# 商品画像のURL（.jpg/.png/.gif）には空白のプレースホルダー画像（PNG）を返します。
# 使い方: python3 stubs/rws_server.py [ポート番号（既定 8089）]
import json
import math
import os
import random
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape

PRODUCTS_FILE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "products.json")
ITEM_FIELDS = ["itemName", "itemCode", "itemPrice", "itemCaption", "itemUrl", "smallImageUrl",
               "mediumImageUrl", "availability", "taxFlag", "postageFlag", "creditCardFlag",
               "startTime", "endTime", "shopName", "shopCode", "shopUrl", "genreId"]
SORTS = {
    "+itemPrice": ("itemPrice", False), "-itemPrice": ("itemPrice", True),
    "+updateTimestamp": ("updateTimestamp", False), "-updateTimestamp": ("updateTimestamp", True),
    "-reviewCount": ("reviewCount", True),
}
MAX_PAGE = 100


class ClientError(Exception):
    """パラメータの誤り（StatusMsg に理由を書く）"""


def load_products():
    with open(PRODUCTS_FILE, encoding="utf-8") as f:
        return json.load(f)


def split_words(text):
    """半角・全角の空白で語に分ける"""
    return text.replace("\u3000", " ").split()


def int_param(params, name, default, low, high):
    value = params.get(name, str(default))
    try:
        number = int(value)
    except ValueError:
        raise ClientError("%s is not valid" % name)
    if number < low or number > high:
        raise ClientError("%s is out of range" % name)
    return number


def item_search(params, products):
    """ItemSearch: 条件に合う商品を並べ、指定ページの分を返す（件数, ページ数, 商品）"""
    if not params.get("developerId", ""):
        raise ClientError("developerId is required")
    keyword = params.get("keyword", "")
    genre_id = params.get("genreId", "0") or "0"
    if not keyword.strip() and genre_id == "0":
        raise ClientError("keyword or genreId is required")
    page = int_param(params, "page", 1, 1, MAX_PAGE)
    hits = int_param(params, "hits", 30, 1, 30)
    availability = int_param(params, "availability", 1, 0, 1)
    field = int_param(params, "field", 1, 0, 1)
    or_flag = int_param(params, "orFlag", 0, 0, 1)
    min_price = int_param(params, "minPrice", 0, 0, 999999999)
    max_price = int_param(params, "maxPrice", 999999999, 0, 999999999)
    sort = params.get("sort", "standard")
    if sort not in SORTS and sort not in ("standard", "random"):
        raise ClientError("sort is not valid")

    words = [w.lower() for w in split_words(keyword)]
    ng_words = [w.lower() for w in split_words(params.get("NGKeyword", ""))]
    found = []
    for product in products:
        # field 1 は商品名のみ、0 は説明文とショップ名も対象にする
        target = product["itemName"] if field == 1 else " ".join(
            [product["itemName"], product["itemCaption"], product["shopName"]])
        target = target.lower()
        hit = [w in target for w in words]
        if words and not (any(hit) if or_flag == 1 else all(hit)):
            continue
        if any(w in target for w in ng_words):
            continue
        if genre_id != "0" and product["genreId"] != genre_id:
            continue
        if not min_price <= product["itemPrice"] <= max_price:
            continue
        if availability == 1 and product["availability"] != 1:
            continue
        found.append(product)

    if sort == "random":
        random.shuffle(found)
    elif sort in SORTS:
        key, reverse = SORTS[sort]
        found.sort(key=lambda p: p[key], reverse=reverse)

    count = len(found)
    page_count = min(MAX_PAGE, math.ceil(count / hits))
    first = (page - 1) * hits
    return count, page, hits, page_count, found[first:first + hits]


def response_xml(status, message, body=""):
    return ('<?xml version="1.0" encoding="UTF-8"?>\n'
            '<Response xmlns:header="http://api.rakuten.co.jp/rws/rest/Header" '
            'xmlns:itemSearch="http://api.rakuten.co.jp/rws/rest/ItemSearch/2007-04-11">'
            '<header:Header><Status>%s</Status><StatusMsg>%s</StatusMsg></header:Header>'
            '<Body>%s</Body></Response>' % (status, escape(message), body))


def search_reply(params, products):
    """ItemSearch の応答XMLを作る"""
    if params.get("operation") != "ItemSearch":
        return response_xml("ClientError", "operation is not supported")
    try:
        count, page, hits, page_count, items = item_search(params, products)
    except ClientError as error:
        return response_xml("ClientError", str(error))
    if count == 0:
        return response_xml("NotFound", "No items matched")
    first = (page - 1) * hits + 1
    xml_items = []
    for product in items:
        values = "".join("<%s>%s</%s>" % (name, escape(str(product.get(name, ""))), name)
                         for name in ITEM_FIELDS)
        xml_items.append("<Item>%s</Item>" % values)
    body = ("<itemSearch:ItemSearch><count>%d</count><page>%d</page><first>%d</first>"
            "<last>%d</last><hits>%d</hits><pageCount>%d</pageCount><Items>%s</Items>"
            "</itemSearch:ItemSearch>" % (count, page, first, first + len(items) - 1,
                                          len(items), page_count, "".join(xml_items)))
    return response_xml("Success", "", body)


def placeholder_png(width, height):
    """白地に灰色の枠だけの PNG を作る"""
    def chunk(kind, data):
        return (struct.pack(">I", len(data)) + kind + data
                + struct.pack(">I", zlib.crc32(kind + data) & 0xffffffff))
    gray, white = b"\xa0\xa0\xa0", b"\xff\xff\xff"
    edge = b"\x00" + gray * width
    inner = b"\x00" + gray + white * (width - 2) + gray
    pixels = edge + inner * (height - 2) + edge
    return (b"\x89PNG\r\n\x1a\n"
            + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(pixels))
            + chunk(b"IEND", b""))


class ProxyHandler(BaseHTTPRequestHandler):
    products = []

    def do_GET(self):
        url = urlsplit(self.path)
        params = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if url.path.endswith("/rest"):
            self.reply(200, "text/xml; charset=UTF-8", search_reply(params, self.products).encode("utf-8"))
        elif url.path.lower().endswith((".jpg", ".png", ".gif")):
            size = params.get("_ex", "64x64").split("x")
            try:
                width, height = int(size[0]), int(size[1])
            except (ValueError, IndexError):
                width, height = 64, 64
            self.reply(200, "image/png", placeholder_png(width, height))
        else:
            self.reply(404, "text/plain", b"not found")

    def reply(self, code, content_type, data):
        self.send_response(code)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ProxyHandler.products = load_products()
    server = ThreadingHTTPServer(("127.0.0.1", port), ProxyHandler)
    print("rws_server: listening on 127.0.0.1:%d" % port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
